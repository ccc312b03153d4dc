/*
 * Builds the factory-default content of a panel node record in one long static method. It works
 * through the node section by section in a fixed order. For each section it allocates arrays at
 * fixed or constant-driven lengths, builds labels from StringheFunct.CercaStringa plus a space and
 * a running number, and writes marker values into reference and date fields. Helper methods
 * (InitPriority, InitCloud, inizializzaCanale, InitDialeer, InitDialeerCompact, InitModuloLan,
 * inizializzaDeviceLoop) are called part way through, each after the members it receives have been
 * set up. Many array elements are written without being created first, so those element types have
 * to be value types. It ends by forcing a garbage collection.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;

namespace PanelAnchise
{
    public partial class AnchiseGeneral
    {       
        #region funzioni di utilità
        /// <summary>
        /// Fills a new node with factory defaults before it is stored. Every array the storage and
        /// panel code index into is allocated here at a fixed length, and placeholder slots get
        /// markers such as 65535, 255 or 0xFFFFFFFF instead of zero. Any exception is passed on to
        /// the caller by the catch at the end, and a failure part way through leaves the node partly
        /// filled, with the arrays after the failing step still null.
        /// </summary>
        public static void inizailizzaNodoForDB(ref T_Nodo Nodo, globaldatatype _DatiGlobali)
        {
            try
            {
                // The alarm program object is created first so that its Mask can be attached; the
                // mask starts as 30 zero bytes.
                Nodo.OntruimingAlarmPrg = new T_OntruimingAlarmPrg();
                Nodo.OntruimingAlarmPrg.Mask = new byte[30];
                // Fifty programs, each labelled with the CercaStringa(525) text, a space and a
                // 1-based number, so index 0 reads "… 1" and index 49 reads "… 50". Each also gets
                // ten line labels and a PanelOnly block. The elements are written without being
                // created, which only works while T_BessPrg is a value type; a reference type
                // would leave them null and the first Label write would throw
                // NullReferenceException.
                Nodo.BessPrg = new T_BessPrg[50];
                // Built here but read only by the GUIStyle copy near the end of the method. Its
                // 140 entries are copied unchanged, and LOOPM_INFO_STRUCT_SIZE must be a constant
                // that fits in a byte for this initializer to compile.
                byte[] flag = { 45, 41, 55, 0, 45, 41, 55, 0,
                                45, 41, 55, 0, 45, 41, 55, 0,
                                45, 41, 55, 0, 45, 41, 55, 0,
                                45, 41, 55, 0, 0,0,0,0,                                
                                93, 89, 87, 0,93, 89, 87, 0,93, 89, 87, 0, 93, 89, 87, 0,
                                93, 89, 87, 0,93, 89, 87, 0,93, 89, 87, 0, 0,0,0,0,
                                224, 224, 224, 0,224, 224, 224, 0,224, 224, 224, 0,224, 224, 224, 0,
                                224, 224, 224, 0,224, 224, 224, 0,224, 224, 224, 0, 0,0,0,0,
                                32,32,32,0,
                                128,128,128,0,

                                LOOPM_INFO_STRUCT_SIZE,LOOPM_INFO_STRUCT_SIZE,LOOPM_INFO_STRUCT_SIZE,0,
                                LOOPM_INFO_STRUCT_SIZE,LOOPM_INFO_STRUCT_SIZE,LOOPM_INFO_STRUCT_SIZE,0,
                                LOOPM_INFO_STRUCT_SIZE,LOOPM_INFO_STRUCT_SIZE,LOOPM_INFO_STRUCT_SIZE,0,0,0,0,0,
                                
                                5,0,0,0,3,0,0,0,3,0,0,0,3,0,0,0,3,0,0,0};

                for (int i = 0; i < 50; i++)
                {
                    Nodo.BessPrg[i].Label = StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali) + " " + (i + 1).ToString();
                    Nodo.BessPrg[i].LinePrg = new T_CommonLinePrg[10];
                    for (int j = 0; j < 10; j++)
                    {
                        Nodo.BessPrg[i].LinePrg[j].Label = StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 101 + j);
                    }
                    Nodo.BessPrg[i].PanelOnly = new T_PanelOnly();
                    // All twelve action and group references of a new program start at 65535, the
                    // largest UInt16 value. The same marker is used below for ActionId,
                    // NextAction, group and zone references in other sections.
                    Nodo.BessPrg[i].PanelOnly.ActionOnExt = 65535;
                    Nodo.BessPrg[i].PanelOnly.ActionOnPreExt = 65535;
                    Nodo.BessPrg[i].PanelOnly.ActionOnAutoExt = 65535;
                    Nodo.BessPrg[i].PanelOnly.ActionOnManualExt = 65535;
                    Nodo.BessPrg[i].PanelOnly.GroupByExt = 65535;
                    Nodo.BessPrg[i].PanelOnly.GroupByPreExt = 65535;
                    Nodo.BessPrg[i].PanelOnly.GroupByAutoExt = 65535;
                    Nodo.BessPrg[i].PanelOnly.GroupByManualExt = 65535;
                    Nodo.BessPrg[i].PanelOnly.GroupByManualStop = 65535;
                    Nodo.BessPrg[i].PanelOnly.GroupByExternalStop = 65535;
                    Nodo.BessPrg[i].PanelOnly.GroupByFault = 65535;
                    Nodo.BessPrg[i].PanelOnly.GroupToExt = 65535;
                }                
                // Each of the 200 gas list entries gets a three-slot threshold array. The write
                // goes through the element and its Thresholds member, so both have to be value
                // types for it to reach the array.
                Nodo.RealTimeGasListPrg = new T_RealTimeGasListPrg[200];
                for (int i = 0; i < 200; i++)
                {
                    Nodo.RealTimeGasListPrg[i].Thresholds.Value = new UInt16[3];
                }
                // TerminalPrg and TerminalCfg.type share the length 71, so index i in one matches
                // index i in the other. Each terminal gets 5 decimal thresholds, 3 threshold
                // types, 4 patterns and a 9-byte terminal mask.
                Nodo.TerminalPrg = new T_TerminalPrg[71];
                Nodo.TerminalCfg.type = new byte[71];
                for (int i = 0; i < 71; i++)
                {
                    Nodo.TerminalPrg[i].Threshold = new decimal[5];
                    Nodo.TerminalPrg[i].NewIOPrg.ThresholdType = new T_ThresholdType[3];
                    Nodo.TerminalPrg[i].Pattern = new T_NacPattern[4];
                    Nodo.TerminalPrg[i].NewIOPrg.TerminalMask = new byte[9];
                }
                // The single relay program gets the same four arrays, with the same lengths as
                // each TerminalPrg entry. ExpansionPrgs is allocated between these lines with four
                // default entries.
                Nodo.RelePrg.Threshold = new decimal[5];
                Nodo.RelePrg.NewIOPrg.ThresholdType = new T_ThresholdType[3];
                Nodo.RelePrg.Pattern = new T_NacPattern[4];
                Nodo.ExpansionPrgs = new T_ExpansionPrg[4];
                Nodo.RelePrg.NewIOPrg.TerminalMask = new byte[9];

                // Eight internal and eight external channels start with empty label strings rather
                // than null, and each gets a 125-byte zone mask. 125 bytes × 8 bits = 1000, the
                // same count as the AudioZone and Zone arrays below.
                Nodo.InternalChannel = new T_InternalExternalAudioChannel[8];
                Nodo.ExternalChannel = new T_InternalExternalAudioChannel[8];
                for (int j = 0; j < 8; j++)
                {
                    Nodo.InternalChannel[j].LabelSource = "";
                    Nodo.ExternalChannel[j].LabelSource = "";
                    Nodo.InternalChannel[j].LabelCause = "";
                    Nodo.ExternalChannel[j].LabelCause = "";
                    Nodo.InternalChannel[j].AudioZone = new byte[125];
                    Nodo.ExternalChannel[j].AudioZone = new byte[125];
                }
                // The four version fields start at 65535. The same four fields get the same value
                // in every repeater panel further down.
                Nodo.FirmaRomIAS.PrgMapVersion = 65535;
                Nodo.FirmaRomIAS.StructVersion = 65535;
                Nodo.FirmaRomIAS.CmdVersion = 65535;
                Nodo.FirmaRomIAS.RtMapVersion = 65535;
                // The IAS panel block is created before its fields are set, so Flag.IsPanel = 1
                // and the label (sub-id 102) land on the new object. Its 11 priority bytes stay
                // zero.
                Nodo.PanelFPAMIAS = new T_PanelFPAMPrg();
                Nodo.PanelFPAMIAS.ActiveEvtPriority = new byte[11];
                Nodo.PanelFPAMIAS.Flag.IsPanel = 1;
                Nodo.PanelFPAMIAS.Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 102);
                Nodo.ManEmergPrg = new T_ManEmergPrg();
                // Four 125-byte masks, each the same length as the other zone masks in this
                // method.
                Nodo.ManEmergPrg.AlertZonesMask = new byte[125];
                Nodo.ManEmergPrg.EvacZonesMask = new byte[125];
                Nodo.ManEmergPrg.PTTZonesMask = new byte[125];
                Nodo.ManEmergPrg.EmergencyEndZonesMask = new byte[125];
                Nodo.NodeCfg = new T_NodeCfg[48];
                Nodo.PagersConfig.LineAPagersTypes = new byte[64];
                Nodo.PagersConfig.LineBPagersTypes = new byte[64];
                // Lines A and B each get 64 pagers with 24 keys, and every key gets a 125-byte
                // zone mask. That is 2 × 64 × 24 × 125 = 384,000 bytes. The two 64-byte type
                // arrays just above use the same pager indexes.
                Nodo.LineAPagerPrg = new T_PagerPrg[64];
                Nodo.LineBPagerPrg = new T_PagerPrg[64];
                for (int i = 0; i < 64; i++)
                {
                    Nodo.LineAPagerPrg[i].Keys = new T_PagerKey[24];
                    Nodo.LineBPagerPrg[i].Keys = new T_PagerKey[24];
                    for (int k = 0; k < 24; k++)
                    {
                        Nodo.LineAPagerPrg[i].Keys[k].ZoneMask = new byte[125];
                        Nodo.LineBPagerPrg[i].Keys[k].ZoneMask = new byte[125];
                    }

                }
                // The pager label arrays are left holding 64 null strings each, unlike most label
                // arrays here, which get text.
                Nodo.LineAPagerLabels.Label = new string[64];
                Nodo.LineBPagerLabels.Label = new string[64];
                Nodo.FPMCPU_present = true;
                Nodo.FPMCPU_canale = -1;
                // AudioFile is sized by FLASH_MEX_NUM and SdAudioFile by 40. FlashMexPriority and
                // SDMexPriority below use the same two lengths, so a message index is valid in
                // both arrays of its pair. Every SD descriptor starts with Type 0xFF.
                Nodo.AudioFile = new T_FlashMexDescriptor[FLASH_MEX_NUM];
                Nodo.SdAudioFile = new T_SdMexDescriptor[40];
                for (int i = 0; i < 40; i++)
                {
                    Nodo.SdAudioFile[i].Type = 0xFF;
                }
                Nodo.AudioZone = new T_AudioZonePrg[1000];
                Nodo.AudioZone[0].isWriteModify = 0; 

                Nodo.InimEvacPrg.EvacZonePrg = new T_EvacZonePrg[1000];
                // One loop fills both 1000-entry arrays at the same index. Zones are labelled "…
                // 1" to "… 1000". Each zone gets four scenarios with three new message objects
                // apiece, and each evac zone gets EvacGroups 65535 and new flag and message
                // objects. Entry 0's isWriteModify, set just above, is not touched here.
                for (int i = 0; i < 1000; i++)
                {
                    Nodo.AudioZone[i].Label = StringheFunct.CercaStringa(507, _DatiGlobali.StringheGlobali) + " " + (i + 1).ToString();
                    Nodo.AudioZone[i].AudioZoneScenario = new T_AudioZoneScenario[4];
                    for (int j = 0; j < 4; j++)
                    {
                        Nodo.AudioZone[i].AudioZoneScenario[j].AlertMessages = new T_AudioMessage();
                        Nodo.AudioZone[i].AudioZoneScenario[j].EvacuationMessages = new T_AudioMessage();
                        Nodo.AudioZone[i].AudioZoneScenario[j].StaffAlertMessages = new T_AudioMessage();
                    }
                    Nodo.InimEvacPrg.EvacZonePrg[i].EvacGroups = 65535;
                    Nodo.InimEvacPrg.EvacZonePrg[i].Flag = new T_EvacFlags();
                    Nodo.InimEvacPrg.EvacZonePrg[i].Message = new T_MessagesEvac();
                }
                Nodo.AudioSector = new T_AudioSectorPrg[50];
                for (int i = 0; i < 50; i++)
                {
                    // The 50 sectors use sub-id 101 of the zone text and a 1-based number, and
                    // each gets a 125-byte zone mask.
                    Nodo.AudioSector[i].Label = StringheFunct.CercaStringa(507, _DatiGlobali.StringheGlobali, 101) + " " + (i + 1).ToString();
                    Nodo.AudioSector[i].AudioZoneMask = new byte[125];
                }
                Nodo.InimEvacPrg.EndMsgGroups = 65535;
                // The evac module object is created before any of its nested arrays are attached.
                // ComposedMsg is a rectangular 8 × 4 byte array (32 bytes), indexed [0..7, 0..3].
                Nodo.IFAMEVACModulePrg = new T_IFAMEVACModulePrg();
                Nodo.IFAMEVACModulePrg.EvacBoardParams.InputPrg = new T_InputPrg[8];
                Nodo.IFAMEVACModulePrg.EvacBoardParams.AuxInput = new T_AuxInput[2];
                Nodo.IFAMEVACModulePrg.EvacBoardParams.ComposedMsg = new byte[8, 4];
                Nodo.IFAMEVACModulePrg.ComposedMexPanelPrg = new T_ComposedMexPanelPrg[8];
                for (int i = 0; i < 8; i++)
                {
                    // The eight composed-message panel entries are labelled with sub-id 105 and
                    // numbers 1 to 8.
                    Nodo.IFAMEVACModulePrg.ComposedMexPanelPrg[i].Label = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 105) + " " + (i + 1).ToString();
                }

                for (int i = 0; i < 8; i++)
                {
                    // Each of the eight inputs and, in the next loop, each of the two aux inputs
                    // gets its own 125-byte zone mask.
                    Nodo.IFAMEVACModulePrg.EvacBoardParams.InputPrg[i].MixerAudioZone = new byte[125];
                }

                for (int i = 0; i < 2; i++)
                {
                    Nodo.IFAMEVACModulePrg.EvacBoardParams.AuxInput[i].ZoneMask = new byte[125];
                }
                // SourcePrg follows MAX_EVAC_ZONE, the same constant that sizes the local evac
                // zones, Equation and ByDirty buffers below. The audio server gets four 32-bit
                // address slots.
                Nodo.IFAMEVACModulePrg.EvacBoardParams.SourcePrg = new T_SourcePrg[MAX_EVAC_ZONE];
                Nodo.IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList = new UInt32[4];

                Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg = new T_AudioSourcePanelPrg[10];
                Nodo.IFAMEVACModulePrg.FlashMexPriority = new byte[FLASH_MEX_NUM];
                Nodo.IFAMEVACModulePrg.SDMexPriority = new byte[40];

                Nodo.IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneSD = new byte[125];
                Nodo.IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneFLASH = new byte[125];
                Nodo.IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneComp = new byte[125];
                // InitPriority gets the node only after every IFAMEVACModulePrg array above
                // exists, including both priority arrays and the three mixer masks. Moving this
                // call earlier would hand it null arrays.
                InitPriority(ref Nodo);


                // Sixteen FFT modules, each with four riser slots on the board side and four on
                // the panel side.
                Nodo.IFAMFFTModulePrg = new T_IFAMFFTModulePrg[16];
                for (int i = 0; i < 16; i++)
                {
                    Nodo.IFAMFFTModulePrg[i].BoardParams.RiserPrg = new T_RiserPrg[4];
                    Nodo.IFAMFFTModulePrg[i].RiserPanelPrg = new T_RiserPanelPrg[4];
                }

                // The 32 amplifier modules are allocated here but filled in the loop after the
                // IDANET block. The IDANET counters and rates get four slots each, and PanelConfig
                // gets six bytes.
                Nodo.IFAMAMPModulePrg = new T_IFAMAMPModulePrg[32];
                Nodo.IFAMIDANETModulePrg = new T_IFAMIDANETModulePrg();
                Nodo.IFAMIDANETModulePrg.PanelConfig = new byte[6];
                Nodo.IFAMIDANETModulePrg.TX_Bytes = new UInt64[4];
                Nodo.IFAMIDANETModulePrg.RX_Bytes = new UInt64[4];
                Nodo.IFAMIDANETModulePrg.CRC_Errors = new UInt64[4];
                Nodo.IFAMIDANETModulePrg.Symbol_Errors = new UInt64[4];
                Nodo.IFAMIDANETModulePrg.TX_Rate_B_s = new UInt32[4];
                Nodo.IFAMIDANETModulePrg.RX_Rate_B_s = new UInt32[4];
                Nodo.IFAMIDANETModulePrg.UpDown = new byte[4];
                for (int i = 0; i < 32; i++)
                {
                    Nodo.IFAMAMPModulePrg[i].AmpBoardParams.Volume = new byte[3];
                    Nodo.IFAMAMPModulePrg[i].AmpBoardParams.BckVolume = new byte[3];
                    Nodo.IFAMAMPModulePrg[i].AmpBoardParams.Equalizer = new T_Equalizer[3];
                    // Each amplifier gets three volume, three background-volume and three
                    // equalizer slots. Its Zone starts at the 65535 marker.
                    Nodo.IFAMAMPModulePrg[i].AmpBoardParams.Zone = 65535;
                }
                Nodo.MyDNS = 134744072;
                // The two Espa444 addresses are stored as the text "0", not as numbers. Service
                // and Dummy are zeroed byte arrays of 4 and 3.
                Nodo.CCCom.ComServices.Service = new byte[4];
                Nodo.CCCom.ComServices.Espa444.MyAddress = "0";
                Nodo.CCCom.ComServices.Espa444.PagerAddress = "0";
                Nodo.CCCom.ComServices.EvacPrg.Address.Dummy = new byte[3];
                // Local evac zones get new flag and message objects only. Unlike
                // InimEvacPrg.EvacZonePrg, their EvacGroups is not set to 65535 here.
                Nodo.CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg = new T_EvacZonePrg[MAX_EVAC_ZONE];
                for (int i = 0; i < MAX_EVAC_ZONE; i++)
                {
                    Nodo.CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Flag = new T_EvacFlags();
                    Nodo.CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message = new T_MessagesEvac();
                }
                // Fifteen Smart485 input groups with ten UInt16 ByShort slots each. Presence is
                // then set to 3, and four smart levels get three outputs apiece.
                Nodo.CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups = new T_Smart485InGroups[15];
                for (int i = 0; i < 15; i++)
                {
                    Nodo.CCCom.CCOMLocalPrg.LocalSmart485InPrg.Smart485InGroups[i].ByShort = new UInt16[10];
                }
                Nodo.CCCom.CCOMLocalPrg.Presence = 3;
                Nodo.CCCom.CCOMLocalPrg.LocalSmartLevel = new T_LocalSmartLevel[4];
                for (int i = 0; i < 4; i++)
                {
                    Nodo.CCCom.CCOMLocalPrg.LocalSmartLevel[i].Outputs = new T_CommonLineMicroPrg[3];
                }
                Nodo.UnlockCode = new byte[20];
                // The normal and COMPACT cloud blocks get identical array lengths (32, 200, 32)
                // and differ only in the type of their Flags object.
                Nodo.CloudParametersPrg.EvtToCloud = new byte[32];
                Nodo.CloudParametersPrg.SoftwareData = new byte[200];
                Nodo.CloudParametersPrg.TimeZone = new byte[32];
                Nodo.CloudParametersPrg.Flags = new T_CloudFlags();
                Nodo.CloudParametersPrgCOMPACT.EvtToCloud = new byte[32];
                Nodo.CloudParametersPrgCOMPACT.SoftwareData = new byte[200];
                Nodo.CloudParametersPrgCOMPACT.TimeZone = new byte[32];
                Nodo.CloudParametersPrgCOMPACT.Flags = new T_CloudFlagsCOMPACT();
                // InitCloud runs only after both cloud blocks and their Flags objects are in
                // place.
                InitCloud(ref Nodo);
                Nodo.GUIStyle = new byte[140];
                // Copies only the first 140 bytes of flag. The length of flag has to stay at least
                // 140, or this loop throws and every step after this is left undone.
                for (int i = 0; i < 140; i++) Nodo.GUIStyle[i] = flag[i];
                Nodo.MODELLO = "PRAESIDIA";
                // Sixty-four mimic panels. Each gets 5 inputs with both action ids at 65535 and
                // new option objects, 32 outputs with new option objects, and a buzzer object.
                Nodo.MimicPrg = new T_MimicPrg[64];
                for (int i = 0; i < 64; i++)
                {
                    Nodo.MimicPrg[i].MimicInputPrg = new T_MimicInputPrg[5];
                    for (int j = 0; j < 5; j++)
                    {
                        Nodo.MimicPrg[i].MimicInputPrg[j].Option = new T_Option_IN_MIMIC();
                        Nodo.MimicPrg[i].MimicInputPrg[j].OffActionId = 65535;
                        Nodo.MimicPrg[i].MimicInputPrg[j].OnActionId = 65535;
                    }
                    Nodo.MimicPrg[i].MimicOutput = new T_MimicOutputPrg[32];
                    for (int j = 0; j < 32; j++)
                    {
                        Nodo.MimicPrg[i].MimicOutput[j].Option = new T_Option_OUT_MIMIC();
                    }
                    Nodo.MimicPrg[i].Buzzer = new T_Buzzer_MIMIC();                    
                }
                // BmsPrg and BmsPrgIAS are each 49 bytes with every byte set to 0xFF, not zero.
                Nodo.BmsPrg = new byte[49];
                for (int i = 0; i < 49; i++)
                {
                    Nodo.BmsPrg[i] = 0xff;
                }
                Nodo.BmsPrgIAS = new byte[49];
                for (int i = 0; i < 49; i++)
                {
                    Nodo.BmsPrgIAS[i] = 0xff;
                }
                // The four BACnet lists start empty but not null, so callers can Add to them
                // straight away.
                Nodo.Bacnet_lsp = new List<T_Bacnet_lsp>();
                Nodo.Bacnet_lsz = new List<T_Bacnet_lsz>();
                Nodo.Bacnet_bi = new List<T_Bacnet_bi>();
                Nodo.Bacnet_bo = new List<T_Bacnet_bo>();
                Nodo.ListaControlloInizialePrg = new T_ListaControlloInizialePrg();
                Nodo.ListaControlloInizialeBPrg = new T_ListaControlloInizialeBPrg();

                // Ten daylight-saving entries. DateTime is set to 0xFFFFFFFF (4294967295, the
                // largest UInt32) and Offset to 0.
                Nodo.DaylightSavingItem = new T_DaylightSavingItem[10];
                for (int i = 0; i < 10; i++)
                {
                    Nodo.DaylightSavingItem[i].DateTime = 0xFFFFFFFF;
                    Nodo.DaylightSavingItem[i].Offset = 0;
                }
                Nodo.FPMnull = new T_FPMnull[8];
                for (int i = 0; i < 8; i++)
                {
                    Nodo.FPMnull[i].presente = false;
                }

                // The backup CPU starts absent and not written. Its channel is created, passed to
                // inizializzaCanale, and then TipoComm and hornetGateway are written. Because
                // those two writes come after the call, they override whatever inizializzaCanale
                // puts in them.
                Nodo.cpuBck = new T_CpuBck();
                Nodo.cpuBck.isPresente = false;
                Nodo.cpuBck.WriteProgram = false;
                Nodo.cpuBck.CanaleBck = new AnchiseSerialTcpSetting();
                inizializzaCanale(ref Nodo.cpuBck.CanaleBck);
                Nodo.cpuBck.CanaleBck.TipoComm = (int)COMUNICATION_TYPE.TCP_SERIAL;
                Nodo.cpuBck.CanaleBck.hornetGateway = false;

                Nodo.Map = new T_Map();
                // Every one of the MAX_ROW_MAP rows gets an empty file name rather than null.
                Nodo.Map.Row = new T_MapRow[MAX_ROW_MAP];
                for (int i = 0; i < MAX_ROW_MAP; i++)
                {
                    Nodo.Map.Row[i].FileName = "";
                }
                // All 1000 snapshot IPs start at 0xFFFFFFFF. Each repeater gets its own 1000-entry
                // table with the same value below.
                Nodo.SnapshotInfo = new T_SnapshotInfo[1000];
                for (int j = 0; j < 1000; j++)
                {
                    Nodo.SnapshotInfo[j].IP = 0xFFFFFFFF;
                }
                Nodo.WarningNodo = "";
                Nodo.ActionList = new T_ActionList();
                // Fifteen action lists of 100 actions make 1500 slots. Their labels and markers
                // are written in the loop after the logger set-up.
                Nodo.ActionList.ActionOfAction = new T_ActionOfAction[15];
                for (int i = 0; i < 15; i++)
                {
                    Nodo.ActionList.ActionOfAction[i].Action = new T_ActionPRG[100];
                }
                Nodo.ActionIAS = new T_ActionIASPRG[1000];
                for (int j = 0; j < 1000; j++)
                {
                    // Each of the 1000 IAS actions gets a 125-byte zone mask. No other field is
                    // set here.
                    Nodo.ActionIAS[j].ActionElement.ZonesMask = new byte[125];
                }
                Nodo.CodiciList = new T_CodeList();
                // Fifteen code lists of 100 codes, plus a separate set of 100 IAS codes. Digits
                // and labels for all of them are filled further down.
                Nodo.CodiciList.CodeOfCode = new T_CodeOfCode[15];
                for (int i = 0; i < 15; i++)
                {
                    Nodo.CodiciList.CodeOfCode[i].Codici = new T_Code[100];
                }
                Nodo.CodiciIAS = new T_Code[100];
                // Repeater, Display and Zone are allocated now and filled later in the method. The
                // Display fill runs before the Repeater fill.
                Nodo.Repeater = new T_RepeaterConfiguration[15];
                Nodo.Display = new T_CustomDisplay[15];
                Nodo.Zone = new T_ZonaPrg[1000];
                // Logger and LoggerIAS follow MAX_NUM_LOGGER_EVENT, while LoggerDiCentrale has a
                // fixed 2000 elements. Each logger keeps 12 counters and 12 last-pointer slots.
                // Only Logger and LoggerIAS get the EventId marker later on.
                Nodo.Logger.Elements = new T_LogElement[MAX_NUM_LOGGER_EVENT];
                Nodo.Logger.Counters = new UInt16[12];
                Nodo.Logger.LastPtr = new UInt16[12];
                Nodo.LoggerDiCentrale.Elements = new T_LogElement[2000];
                Nodo.LoggerDiCentrale.Counters = new UInt16[12];
                Nodo.LoggerDiCentrale.LastPtr = new UInt16[12];
                Nodo.LoggerIAS.Elements = new T_LogElementIAS[MAX_NUM_LOGGER_EVENT];
                for (int j = 0; j < MAX_NUM_LOGGER_EVENT; j++)
                {
                    // Only the IAS log elements carry a 125-byte zone mask.
                    Nodo.LoggerIAS.Elements[j].ZonesMask = new byte[125];
                }
                Nodo.LoggerIAS.Counters = new UInt16[12];
                Nodo.LoggerIAS.LastPtr = new UInt16[12];
                // Main groups, GrupMatrix and the 1000-zone arrays share the length 1000, while
                // IAS groups have 240. The three group lists use MAX_NUM_GROUP_LIST.
                Nodo.Triggers = new T_triggerprg[MAX_NUM_TRIGGER];
                Nodo.Timers = new T_Timers[32];
                Nodo.Gruppi = new T_GroupPrg[1000];
                Nodo.TimersIAS = new T_Timers[32];
                Nodo.GruppiIAS = new T_GroupPrg[240];
                Nodo.GrupMatrix = new T_GroupMatrix[1000];
                Nodo.GrupList = new T_GroupList[MAX_NUM_GROUP_LIST];
                Nodo.GrupListIAS = new T_GroupList[MAX_NUM_GROUP_LIST];
                Nodo.MyGrupList = new T_MyGroupList[MAX_NUM_GROUP_LIST];
                // The Hornet block is created before its four counter pairs. PanelConfig is
                // attached a few lines later, once the Hornet object already exists.
                Nodo.Hornet = new T_HornetPrg();
                Nodo.Hornet.HornetLinkFaultCounter = new UInt32[2];
                Nodo.Hornet.HornetRxCounter = new UInt16[2];
                Nodo.Hornet.HornetTxCounter = new UInt16[2];
                Nodo.Hornet.PrevHornetRxCounter = new UInt16[2];
                Nodo.Hornet.PrevHornetTxCounter = new UInt16[2];
                Nodo.CanStatus = new T_CanStatus();
                // Both CAN status blocks get 44 module slots. Only the first 39 slots of the main
                // block are given objects further down.
                Nodo.CanStatus.Modules = new T_Modules[44];
                Nodo.CanStatusIAS = new T_CanStatus();
                Nodo.CanStatusIAS.Modules = new T_Modules[44];
                Nodo.Festivita = new T_FestivePrg[15];
                Nodo.Hornet.PanelConfig = new byte[6];
                // Only Dialer and Messaggi are created here, and the message list starts empty.
                // Dialer4G, DialerCompact and Lan are passed by ref to their init methods as they
                // stand.
                Nodo.Dialer = new T_RemoteDialPrg();
                Nodo.Messaggi = new T_ListVocalMsg();
                Nodo.Messaggi.VocalMsg = new List<T_VocalMsg>();
                InitDialeer(ref Nodo.Dialer, _DatiGlobali);
                InitDialeer(ref Nodo.Dialer4G, _DatiGlobali);
                InitDialeerCompact(ref Nodo.DialerCompact, _DatiGlobali);
                InitModuloLan(ref Nodo.Lan, _DatiGlobali);

                // PeriodicAction entries get new flag objects near the Display set-up, while
                // PeriodicActionIAS stays at its defaults.
                Nodo.PeriodicAction = new T_PeriodicActionPrg[5];
                Nodo.PeriodicActionIAS = new T_PeriodicActionAudioPrg[5];
                // Fifteen image sets with 100 descriptors and 100 file slots each, plus one IAS
                // set of the same shape.
                Nodo.Img = new T_IMG[15];
                for (int i = 0; i < 15; i++)
                {
                    Nodo.Img[i].Descrittore = new T_IMG_Head[100];
                    Nodo.Img[i].File = new T_IMG_File[100];
                }
                Nodo.ImgIAS = new T_IMG();
                Nodo.ImgIAS.Descrittore = new T_IMG_Head[100];
                Nodo.ImgIAS.File = new T_IMG_File[100];
                // Each of the 15 displays gets 10 buttons, 10 bitmaps and 10 labels. Every one is
                // given a new flag or style object, and DisplayIAS below is built the same way.
                for (int i = 0; i < 15; i++)
                {
                    Nodo.Display[i].Button = new T_CustomButtonPrg[10];

                    Nodo.Display[i].Bitmap = new T_CustomBitmapPrg[10];

                    Nodo.Display[i].Label = new T_CustomLabelPrg[10];

                    for (int j = 0; j < 10; j++)
                        Nodo.Display[i].Button[j].Flags = new T_Flags();

                    for (int j = 0; j < 10; j++)
                        Nodo.Display[i].Bitmap[j].Flags = new T_FlagsBMP();

                    for (int j = 0; j < 10; j++)
                        Nodo.Display[i].Label[j].Stile = new T_Stile();
                }
                Nodo.DisplayIAS = new T_CustomDisplay();
                Nodo.DisplayIAS.Button = new T_CustomButtonPrg[10];
                Nodo.DisplayIAS.Bitmap = new T_CustomBitmapPrg[10];
                Nodo.DisplayIAS.Label = new T_CustomLabelPrg[10];
                for (int j = 0; j < 10; j++)
                    Nodo.DisplayIAS.Button[j].Flags = new T_Flags();
                for (int j = 0; j < 10; j++)
                    Nodo.DisplayIAS.Bitmap[j].Flags = new T_FlagsBMP();
                for (int j = 0; j < 10; j++)
                    Nodo.DisplayIAS.Label[j].Stile = new T_Stile();
                for (int i = 0; i < 5; i++)
                    Nodo.PeriodicAction[i].Flag = new T_PeriodicActionFlag();
                // Every element of Logger and LoggerIAS gets EventId 255 (byte.MaxValue).
                // LoggerDiCentrale elements keep 0.
                for (int i = 0; i < MAX_NUM_LOGGER_EVENT; i++)
                {
                    Nodo.Logger.Elements[i].EventId = byte.MaxValue;
                }
                for (int i = 0; i < MAX_NUM_LOGGER_EVENT; i++)
                {
                    Nodo.LoggerIAS.Elements[i].EventId = byte.MaxValue;
                }
                // Numbering restarts at 1 in each of the 15 lists, so list 3, slot 0 reads "… 1".
                // Each action gets a new Where object, What 255 and NextAction 65535.
                for (int i = 0; i < 15; i++)
                {
                    for (int j = 0; j < 100; j++)
                    {
                        int j_1 = j + 1;
                        Nodo.ActionList.ActionOfAction[i].Action[j].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 109) + " " + j_1.ToString();
                        Nodo.ActionList.ActionOfAction[i].Action[j].ActionElement.Where = new T_Where();
                        Nodo.ActionList.ActionOfAction[i].Action[j].ActionElement.What = byte.MaxValue;
                        Nodo.ActionList.ActionOfAction[i].Action[j].NextAction = 65535;
                    }
                }
                // Fills the priorities in descending order: i = 0 gives 11, i = 5 gives 6 and i =
                // 10 gives 1. Nodo.Panel.ActiveEvtPriority must already hold at least 11 bytes
                // when the method is called, or this throws.
                for (int i = 0; i < 11; i++)
                {
                    Nodo.Panel.ActiveEvtPriority[i] = System.Convert.ToByte(11 - i);
                }
                Nodo.Panel.Model = (int)Globali.TYPE_DEVICE.TALMENEX_ANCHISE_PANEL;
                // Every code starts with five digits of 254 and level 0. Labels use the 0-based
                // index, so the codes read "… 0" to "… 99", unlike the 1-based action labels.
                for (int i = 0; i < 15; i++)
                {
                    for (int j = 0; j < 100; j++)
                    {
                        Nodo.CodiciList.CodeOfCode[i].Codici[j].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 118) + " " + j.ToString();
                        Nodo.CodiciList.CodeOfCode[i].Codici[j].Digit = new byte[5];
                        for (int k = 0; k < 5; k++)
                            Nodo.CodiciList.CodeOfCode[i].Codici[j].Digit[k] = 254;
                        Nodo.CodiciList.CodeOfCode[i].Codici[j].Level = 0;

                    }
                    // Codes 0 to 3 are then overwritten in every list. Code n gets digits
                    // 0,0,0,0,n+1 and level n+1, so code 2 ends as 0,0,0,0,3 with level 3. This
                    // depends on each list having at least four codes.
                    for (int k = 0; k < 4; k++)
                        Nodo.CodiciList.CodeOfCode[i].Codici[0].Digit[k] = 0;
                    Nodo.CodiciList.CodeOfCode[i].Codici[0].Digit[4] = 1;
                    Nodo.CodiciList.CodeOfCode[i].Codici[0].Level = 1;
                    for (int k = 0; k < 4; k++)
                        Nodo.CodiciList.CodeOfCode[i].Codici[1].Digit[k] = 0;
                    Nodo.CodiciList.CodeOfCode[i].Codici[1].Digit[4] = 2;
                    Nodo.CodiciList.CodeOfCode[i].Codici[1].Level = 2;
                    for (int k = 0; k < 4; k++)
                        Nodo.CodiciList.CodeOfCode[i].Codici[2].Digit[k] = 0;
                    Nodo.CodiciList.CodeOfCode[i].Codici[2].Digit[4] = 3;
                    Nodo.CodiciList.CodeOfCode[i].Codici[2].Level = 3;
                    for (int k = 0; k < 4; k++)
                        Nodo.CodiciList.CodeOfCode[i].Codici[3].Digit[k] = 0;
                    Nodo.CodiciList.CodeOfCode[i].Codici[3].Digit[4] = 4;
                    Nodo.CodiciList.CodeOfCode[i].Codici[3].Level = 4;
                }
                //Stringhe IAS
                for (int j = 0; j < 100; j++)
                {
                    Nodo.CodiciIAS[j].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 118) + " " + j.ToString();
                    Nodo.CodiciIAS[j].Digit = new byte[5];
                    for (int k = 0; k < 5; k++)
                        Nodo.CodiciIAS[j].Digit[k] = 254;
                    Nodo.CodiciIAS[j].Level = 0;
                }
                // The IAS code set gets the same four starting codes as each code list above,
                // digit for digit.
                for (int k = 0; k < 4; k++)
                    Nodo.CodiciIAS[0].Digit[k] = 0;
                Nodo.CodiciIAS[0].Digit[4] = 1;
                Nodo.CodiciIAS[0].Level = 1;
                for (int k = 0; k < 4; k++)
                    Nodo.CodiciIAS[1].Digit[k] = 0;
                Nodo.CodiciIAS[1].Digit[4] = 2;
                Nodo.CodiciIAS[1].Level = 2;
                for (int k = 0; k < 4; k++)
                    Nodo.CodiciIAS[2].Digit[k] = 0;
                Nodo.CodiciIAS[2].Digit[4] = 3;
                Nodo.CodiciIAS[2].Level = 3;
                for (int k = 0; k < 4; k++)
                    Nodo.CodiciIAS[3].Digit[k] = 0;
                Nodo.CodiciIAS[3].Digit[4] = 4;
                Nodo.CodiciIAS[3].Level = 4;
                for (int i = 0; i < 15; i++)
                {
                    Nodo.Repeater[i].Panel = new T_PanelPrg();
                    Nodo.Repeater[i].Panel.FirmaRom.PrgMapVersion = 65535;
                    Nodo.Repeater[i].Panel.FirmaRom.StructVersion = 65535;
                    Nodo.Repeater[i].Panel.FirmaRom.CmdVersion = 65535;
                    Nodo.Repeater[i].Panel.FirmaRom.RtMapVersion = 65535;
                    // The brand byte comes from the LegalTrademarks text in the version resource
                    // of the executing assembly's file, read again on each of the 15 passes. Null
                    // converts to 0. Text that is not a number throws FormatException, and a value
                    // above 255 throws OverflowException, which stops the method with the
                    // remaining repeaters unfilled.
                    System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
                    System.Diagnostics.FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(assem.Location);
                                       
                    Nodo.Repeater[i].Panel.FirmaRom.Brand = Convert.ToByte(fi.LegalTrademarks);
                    Nodo.Repeater[i].Panel.CustomerCodes = new byte[5];
                    Nodo.Repeater[i].Panel.ActiveEvtPriority = new byte[11];
                    Nodo.Repeater[i].FilterAcceptEvent = new T_FilterAcceptEvent[5];
                    // Repeater labels use the 0-based index, so they run from "… 0" to "… 14".
                    Nodo.Repeater[i].Panel.Label = StringheFunct.CercaStringa(138, _DatiGlobali.StringheGlobali) + " " + i.ToString();
                    Nodo.Repeater[i].SnapshotInfo = new T_SnapshotInfo[1000];
                    for (int j = 0; j < 1000; j++)
                    {
                        Nodo.Repeater[i].SnapshotInfo[j].IP = 0xFFFFFFFF;
                    }
                    for (int j = 0; j < 5; j++)
                    {
                        Nodo.Repeater[i].FilterAcceptEvent[j].MskZone = new byte[125];
                        Nodo.Repeater[i].FilterAcceptEvent[j].MskEvent = new byte[32];
                        Nodo.Repeater[i].FilterAcceptEvent[j].MskCluster = new byte[3];
                        Nodo.Repeater[i].FilterAcceptEvent[j].MskPanel = new byte[6];
                        // Only filter 0 of each repeater is opened: 32 + 125 + 3 + 6 = 166 bytes
                        // set to 0xFF. Filters 1 to 4 keep all-zero masks.
                        if (j == 0)
                        {
                            for (int k = 0; k < 32; k++)
                            {
                                Nodo.Repeater[i].FilterAcceptEvent[j].MskEvent[k] = 0xFF;
                            }
                            for (int k = 0; k < 125; k++)
                            {
                                byte shift = 0;
                                shift = Convert.ToByte(k / 8);
                                Nodo.Repeater[i].FilterAcceptEvent[j].MskZone[k] = 0xFF;
                            }
                            for (int k = 0; k < 3; k++)
                            {
                                byte shift = 0;
                                shift = Convert.ToByte(k / 8);
                                Nodo.Repeater[i].FilterAcceptEvent[j].MskCluster[k] = 0xFF;
                            }
                            for (int k = 0; k < 6; k++)
                            {
                                byte shift = 0;
                                shift = Convert.ToByte(k / 8);
                                Nodo.Repeater[i].FilterAcceptEvent[j].MskPanel[k] = 0xFF;
                            }
                        }
                    }
                }
                // Module slots 0 to 38 of the main CAN status get new module objects with flag
                // objects. Slots 39 to 43 keep the array default.
                for (int i = 0; i < 39; i++)
                {
                    T_Modules tempModules = new T_Modules();
                    tempModules.ModuleFlag = new T_Modules_Flags();
                    Nodo.CanStatus.Modules[i] = tempModules;
                    Nodo.CanStatus.Flags = new T_CanStatus_Flags();
                    Nodo.CanStatus.MultiPacketCommand = new T_MultiPacketCommand();
                    Nodo.CanStatus.MultiPacketCommand.ByBit = new T_Warnings_ByBit();
                }
                for (int i = 0; i < MAX_NUM_TRIGGER; i++)
                {
                    int i_1 = i + 1;
                    // The "000" format pads to three digits, so trigger 1 reads "… 001". Both
                    // event fields start at 255.
                    Nodo.Triggers[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 105) + " " + i_1.ToString("000");
                    Nodo.Triggers[i].Uscita = new T_triggerprg.out_to_activate();
                    Nodo.Triggers[i].Punto = new T_triggerprg.point();
                    Nodo.Triggers[i].Zona = new T_triggerprg.zone();
                    Nodo.Triggers[i].Option = new T_triggerprg.Options();
                    Nodo.Triggers[i].Event_start = byte.MaxValue;
                    Nodo.Triggers[i].Event_stop = byte.MaxValue;
                }
                // Loops over Repeater.Length (15), so it follows the array's length if that
                // changes.
                for (int i = 0; i < Nodo.Repeater.Length; i++)
                {
                    Nodo.Repeater[i].Flag = new T_FlagRepeater();
                }
                for (int i = 0; i < 1000; i++)
                {
                    int i_1 = i + 1;
                    // The "000" format pads without truncating: zone 7 reads "… 007" and zone 1000
                    // reads "… 1000".
                    Nodo.Zone[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 103) + " " + i_1.ToString("000");
                    Nodo.Zone[i].Flags = new T_FlagsZone();
                }
                // The ushort index becomes GroupId, so entry i gets id i from 0 to 999.
                // MAX_NUM_GROUP_LIST must be at least 1000, or this loop throws
                // IndexOutOfRangeException.
                for (ushort i = 0; i < 1000; i++)
                {
                    Nodo.MyGrupList[i].GroupIN = new List<T_GroupList_IN>();
                    Nodo.MyGrupList[i].GroupOUT = new List<T_GroupList_OUT>();
                    Nodo.MyGrupList[i].GroupId = i;
                }

                // The IAS list is allocated at MAX_NUM_GROUP_LIST, but only its first 240 entries
                // get lists and ids. The rest keep default values with GroupIN and GroupOUT not
                // created.
                Nodo.MyGrupListIAS = new T_MyGroupList[MAX_NUM_GROUP_LIST];
                for (ushort i = 0; i < 240; i++)
                {
                    Nodo.MyGrupListIAS[i].GroupIN = new List<T_GroupList_IN>();
                    Nodo.MyGrupListIAS[i].GroupOUT = new List<T_GroupList_OUT>();
                    Nodo.MyGrupListIAS[i].GroupId = i;
                }
                for (int i = 0; i < 1000; i++)
                {
                    int i_1 = i + 1;
                    Nodo.Gruppi[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 104) + " " + i_1.ToString("000");
                    Nodo.Gruppi[i].Flags = new T_flags_Group();
                    // Each group row has 1000 bytes, so GrupMatrix holds 1000 × 1000 = 1,000,000
                    // bytes. Activation starts at 0, while deactivation and AutoAlarmDelay start
                    // at 65535.
                    Nodo.GrupMatrix[i].Row = new byte[1000];
                    Nodo.Gruppi[i].activation_time = 0;
                    Nodo.Gruppi[i].deactivation_time = 65535;
                    Nodo.Gruppi[i].AutoAlarmDelay = 0xFFFF;
                }
                for (int i = 0; i < 240; i++)
                {
                    int i_1 = i + 1;
                    // The 240 IAS groups get the same labels and timing defaults as the first 240
                    // main groups, but no matrix row.
                    Nodo.GruppiIAS[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 104) + " " + i_1.ToString("000");
                    Nodo.GruppiIAS[i].Flags = new T_flags_Group();
                    Nodo.GruppiIAS[i].activation_time = 0;
                    Nodo.GruppiIAS[i].deactivation_time = 65535;
                    Nodo.GruppiIAS[i].AutoAlarmDelay = 0xFFFF;
                }
                for (int i = 0; i < 32; i++)
                {
                    int i_1 = i + 1;
                    Nodo.Timers[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 119) + " " + i_1.ToString("000");
                    // Day, Month and Year start at 255 for both timer sets. Both sets also receive
                    // identical labels.
                    Nodo.Timers[i].Day = 255;
                    Nodo.Timers[i].Month = 255;
                    Nodo.Timers[i].Year = 255;

                    Nodo.TimersIAS[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 119) + " " + i_1.ToString("000");
                    Nodo.TimersIAS[i].Day = 255;
                    Nodo.TimersIAS[i].Month = 255;
                    Nodo.TimersIAS[i].Year = 255;
                }
                for (int i = 0; i < 15; i++)
                {
                    int i_1 = i + 1;
                    Nodo.Festivita[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 120) + " " + i_1.ToString("000");
                }
                Nodo.Extinguish = new T_ExtinguishModulePrg[24];
                for (int i = 0; i < 24; i++)
                {
                    // The extinguishing label ends with a trailing space and no number. Point
                    // references start at 255, zone references at Number 255 and Zona 65535, and
                    // the 200 point-to-zone slots use the same markers.
                    Nodo.Extinguish[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 121) + " ";
                    Nodo.Extinguish[i].PanelModule.PointToExt = new T_PointToExt[20];
                    for (int j = 0; j < 20; j++)
                    {
                        Nodo.Extinguish[i].PanelModule.PointToExt[j].Block = 255;
                        Nodo.Extinguish[i].PanelModule.PointToExt[j].Function = 255;
                        Nodo.Extinguish[i].PanelModule.PointToExt[j].Point = 255;
                    }
                    Nodo.Extinguish[i].PanelModule.ZoneToExt = new T_ZonaToExt[10];
                    for (int j = 0; j < 10; j++)
                    {
                        Nodo.Extinguish[i].PanelModule.ZoneToExt[j].Number = 255;
                        Nodo.Extinguish[i].PanelModule.ZoneToExt[j].Zona = 65535;
                    }
                    Nodo.Extinguish[i].ModuleOnly.PrgExtOut = new T_Prg_Ext_Out[4];
                    Nodo.Extinguish[i].ModuleOnly.PrgExtIn = new T_Prg_Ext_In[3];
                    Nodo.Extinguish[i].ModuleOnly.OutPattern = new T_NacPattern[4];
                    Nodo.Extinguish[i].ModuleOnly.PointToZoneExt = new T_PointToZoneExt[200];
                    for (int j = 0; j < 200; j++)
                    {
                        Nodo.Extinguish[i].ModuleOnly.PointToZoneExt[j].Block = 255;
                        Nodo.Extinguish[i].ModuleOnly.PointToZoneExt[j].Point = 255;
                        Nodo.Extinguish[i].ModuleOnly.PointToZoneExt[j].Zona = 65535;
                    }
                }
                // The compact module reuses the 20 point and 10 zone slots with the same markers
                // and adds a 9-byte zone mask. ModuleOnly is replaced with a new object only after
                // the PanelModule arrays are set.
                Nodo.ExtinguishCompact = new T_ExtinguishCompactPrg();
                Nodo.ExtinguishCompact.PanelModule.PointToExt = new T_PointToExt[20];
                for (int j = 0; j < 20; j++)
                {
                    Nodo.ExtinguishCompact.PanelModule.PointToExt[j].Block = 255;
                    Nodo.ExtinguishCompact.PanelModule.PointToExt[j].Function = 255;
                    Nodo.ExtinguishCompact.PanelModule.PointToExt[j].Point = 255;
                }
                Nodo.ExtinguishCompact.PanelModule.ZoneToExt = new T_ZonaToExt[10];
                Nodo.ExtinguishCompact.PanelModule.ZonaToExtMicro.ZonaMask = new byte[9];

                for (int j = 0; j < 10; j++)
                {
                    Nodo.ExtinguishCompact.PanelModule.ZoneToExt[j].Number = 255;
                    Nodo.ExtinguishCompact.PanelModule.ZoneToExt[j].Zona = 65535;
                }
                Nodo.ExtinguishCompact.ModuleOnly = new T_ModuleOnlyCompact();
                Nodo.ExtinguishCompact.ModuleOnly.MissingConfirmationTests = 1;   // as the database update gives existing modules; the views allow 1..255
                Nodo.ExtinguishCompact.ModuleOnly.Flag = new T_FlagsExtinguishCompact();
                Nodo.NacsModule = new T_NacModulePrg[16];
                for (int i = 0; i < 16; i++)
                {
                    Nodo.NacsModule[i].NacPrg = new T_LinePrg[4];
                    for (int j = 0; j < Nodo.NacsModule[i].NacPrg.Length; j++)
                    {
                        // Each of the 16 × 4 outputs gets Type 1 and thresholds 1196, 0, 0, 0,
                        // 400. The PSU lines below get the same five values.
                        Nodo.NacsModule[i].NacPrg[j].Threshold = new UInt16[5];
                        Nodo.NacsModule[i].NacPrg[j].CommonLinePrg.Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 108) + " " + (j + 1).ToString();
                        Nodo.NacsModule[i].NacPrg[j].CommonLinePrg.Type = 1;
                        Nodo.NacsModule[i].NacPrg[j].Threshold[0] = 1196;
                        Nodo.NacsModule[i].NacPrg[j].Threshold[1] = 0;
                        Nodo.NacsModule[i].NacPrg[j].Threshold[2] = 0;
                        Nodo.NacsModule[i].NacPrg[j].Threshold[3] = 0;
                        Nodo.NacsModule[i].NacPrg[j].Threshold[4] = 400;
                    }
                    Nodo.NacsModule[i].Pattern = new T_NacPattern[4];
                }
                Nodo.IOModule16 = new T_16_IO_ModulePrg[4];
                for (int i = 0; i < 4; i++)
                {
                    // Four 16-line modules, with lines labelled 1 to 16 and four patterns each.
                    // The 16 relay modules below follow the same shape with 4 lines.
                    Nodo.IOModule16[i].LinePrg = new T_CommonLinePrg[16];
                    for (int j = 0; j < 16; j++)
                    {
                        Nodo.IOModule16[i].LinePrg[j].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 108) + " " + Convert.ToString(j + 1);
                    }
                    Nodo.IOModule16[i].Pattern = new T_NacPattern[4];
                }
                Nodo.RelayModule = new T_Relay_ModulePrg[16];
                for (int i = 0; i < 16; i++)
                {
                    Nodo.RelayModule[i].RelePrg = new T_CommonLinePrg[4];
                    for (int j = 0; j < Nodo.RelayModule[i].RelePrg.Length; j++)
                    {
                        Nodo.RelayModule[i].RelePrg[j].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 108) + " " + (j + 1).ToString();
                    }
                    Nodo.RelayModule[i].Pattern = new T_NacPattern[4];
                }
                Nodo.PSUModule = new T_PSUModulePrg[4];
                for (int i = 0; i < 4; i++)
                {
                    Nodo.PSUModule[i].NacPrg = new T_LinePrg[3];
                    for (int j = 0; j < 3; j++)
                    {
                        Nodo.PSUModule[i].NacPrg[j].Threshold = new UInt16[5];
                        Nodo.PSUModule[i].NacPrg[j].CommonLinePrg.Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 108) + " " + (j + 1).ToString();
                        Nodo.PSUModule[i].NacPrg[j].Threshold[0] = 1196;
                        Nodo.PSUModule[i].NacPrg[j].Threshold[1] = 0;
                        Nodo.PSUModule[i].NacPrg[j].Threshold[2] = 0;
                        Nodo.PSUModule[i].NacPrg[j].Threshold[3] = 0;
                        Nodo.PSUModule[i].NacPrg[j].Threshold[4] = 400;
                    }
                    Nodo.PSUModule[i].Pattern = new T_NacPattern[4];
                }
                // Builds 8 modules × 2 loops × 241 devices, which is 3856 device entries. Each
                // device label uses the 0-based index k, from "… 0" to "… 240".
                Nodo.LoopModulePrg = new T_LoopModulePrg[8];
                for (int i = 0; i < 8; i++)
                {
                    Nodo.LoopModulePrg[i].LoopPrg = new T_LoopPrg[2];
                    Nodo.LoopModulePrg[i].DeviceInfoBackup = new T_DeviceInfoBackup[2];
                    Nodo.LoopModulePrg[i].PassingCmd = new T_PassingCmd[2];
                    for (int j = 0; j < 2; j++)
                    {
                        Nodo.LoopModulePrg[i].LoopPrg[j] = new T_LoopPrg();
                        Nodo.LoopModulePrg[i].LoopPrg[j].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 117) + " " + (j + 1).ToString();
                        Nodo.LoopModulePrg[i].LoopPrg[j].Device = new T_LoopDevPrg[241];
                        Nodo.LoopModulePrg[i].DeviceInfoBackup[j].Lamp = new T_Lamp[241];
                        for (int k = 0; k < 241; k++)
                        {
                            Nodo.LoopModulePrg[i].LoopPrg[j].Device[k] = new T_LoopDevPrg();
                            Nodo.LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg = new T_CommonLinePrg();
                            Nodo.LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 108) + " " + k.ToString();
                            // The helper runs last for each device, so any field it sets overrides
                            // the line object and label written just before.
                            inizializzaDeviceLoop(ref Nodo.LoopModulePrg[i].LoopPrg[j].Device[k], 4);
                        }
                        // Each loop's passing command gets buffers of 4, 4 and 128 bytes and a
                        // MAX_EVAC_ZONE UInt16 buffer.
                        Nodo.LoopModulePrg[i].PassingCmd[j].PassingOptions = new T_PassingOptions();
                        Nodo.LoopModulePrg[i].PassingCmd[j].Address = new byte[4];
                        Nodo.LoopModulePrg[i].PassingCmd[j].Bytes.ByLoopCmd.Data = new byte[4];
                        Nodo.LoopModulePrg[i].PassingCmd[j].Bytes.ByMemory.Data = new byte[128];
                        Nodo.LoopModulePrg[i].PassingCmd[j].Bytes.ByDirty.Data = new UInt16[MAX_EVAC_ZONE];
                    }
                }
                // The seven LED modules each get 50 LEDs with BmsRegister 65535. Their single
                // printer filter is fully opened with 0xFF in every mask byte.
                Nodo.LedModule = new T_LedModulePrg[7];
                for (int i = 0; i < 7; i++)
                {
                    Nodo.LedModule[i].LedPrg = new T_LedPrg[50];
                    for (int j = 0; j < 50; j++)
                    {
                        Nodo.LedModule[i].LedPrg[j].BmsRegister = 65535;
                    }
                    Nodo.LedModule[i].PrinterFilter = new T_FilterAcceptEvent();
                    Nodo.LedModule[i].PrinterFilter.MskZone = new byte[125];
                    Nodo.LedModule[i].PrinterFilter.MskEvent = new byte[32];
                    Nodo.LedModule[i].PrinterFilter.MskCluster = new byte[3];
                    Nodo.LedModule[i].PrinterFilter.MskPanel = new byte[6];
                    for (int k = 0; k < 32; k++)
                    {
                        Nodo.LedModule[i].PrinterFilter.MskEvent[k] = 0xFF;
                    }
                    for (int k = 0; k < 125; k++)
                    {
                        byte shift = 0;
                        shift = Convert.ToByte(k / 8);
                        Nodo.LedModule[i].PrinterFilter.MskZone[k] = 0xFF;
                    }
                    for (int k = 0; k < 3; k++)
                    {
                        byte shift = 0;
                        shift = Convert.ToByte(k / 8);
                        Nodo.LedModule[i].PrinterFilter.MskCluster[k] = 0xFF;
                    }
                    for (int k = 0; k < 6; k++)
                    {
                        byte shift = 0;
                        shift = Convert.ToByte(k / 8);
                        Nodo.LedModule[i].PrinterFilter.MskPanel[k] = 0xFF;
                    }
                }
                Nodo.LedModuleCompact = new T_LedModuleCompactPrg();
                // The compact LED module has 30 LEDs with the same 65535 register marker.
                Nodo.LedModuleCompact.LedPrg = new T_LedPrg[30];
                for (int i = 0; i < 30; i++)
                {
                    Nodo.LedModuleCompact.LedPrg[i].BmsRegister = 65535;
                }
                Nodo.LedModuleCompact.Flag = new T_LedFlag();
                // Node filters follow the repeater pattern: filter 0 has every mask byte at 0xFF
                // and filters 1 to 4 stay all zero.
                Nodo.FilterAcceptEvent = new T_FilterAcceptEvent[5];
                for (int j = 0; j < 5; j++)
                {
                    Nodo.FilterAcceptEvent[j].MskZone = new byte[125];
                    Nodo.FilterAcceptEvent[j].MskEvent = new byte[32];
                    Nodo.FilterAcceptEvent[j].MskCluster = new byte[3];
                    Nodo.FilterAcceptEvent[j].MskPanel = new byte[6];
                    if (j == 0)
                    {
                        for (int k = 0; k < 32; k++)
                        {
                            Nodo.FilterAcceptEvent[j].MskEvent[k] = 0xFF;
                        }
                        for (int k = 0; k < 125; k++)
                        {
                            byte shift = 0;
                            shift = Convert.ToByte(k / 8);
                            Nodo.FilterAcceptEvent[j].MskZone[k] = 0xFF;
                        }
                        for (int k = 0; k < 3; k++)
                        {
                            byte shift = 0;
                            shift = Convert.ToByte(k / 8);
                            Nodo.FilterAcceptEvent[j].MskCluster[k] = 0xFF;
                        }
                        for (int k = 0; k < 6; k++)
                        {
                            byte shift = 0;
                            shift = Convert.ToByte(k / 8);
                            Nodo.FilterAcceptEvent[j].MskPanel[k] = 0xFF;
                        }
                    }
                }
                Nodo.Equation = new T_EquationPrg[MAX_EVAC_ZONE];
                for (int i = 0; i < MAX_EVAC_ZONE; i++)
                {
                    int i_1 = i + 1;
                    Nodo.Equation[i].EquationItem = new t_equation_item[100];
                    // Equation labels are 1-based and unpadded, for example "… 12". OnActionId and
                    // InputGroups start at 65535 and StatusToGroup at 3, and each of the 100 items
                    // starts at itype 255 and ivalue 65535.
                    Nodo.Equation[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 110) + " " + i_1.ToString();
                    Nodo.Equation[i].OnActionId = 65535;
                    Nodo.Equation[i].InputGroups = 65535;
                    Nodo.Equation[i].StatusToGroup = 3;
                    for (int j = 0; j < 100; j++)
                    {
                        Nodo.Equation[i].EquationItem[j].itype = 255;
                        Nodo.Equation[i].EquationItem[j].ivalue = 65535;
                    }
                }
                // The 64 IAS equations get exactly the same defaults as the MAX_EVAC_ZONE main
                // equations.
                Nodo.EquationIAS = new T_EquationPrg[64];
                for (int i = 0; i < 64; i++)
                {
                    int i_1 = i + 1;
                    Nodo.EquationIAS[i].EquationItem = new t_equation_item[100];
                    Nodo.EquationIAS[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 110) + " " + i_1.ToString();
                    Nodo.EquationIAS[i].OnActionId = 65535;
                    Nodo.EquationIAS[i].InputGroups = 65535;
                    Nodo.EquationIAS[i].StatusToGroup = 3;
                    for (int j = 0; j < 100; j++)
                    {
                        Nodo.EquationIAS[i].EquationItem[j].itype = 255;
                        Nodo.EquationIAS[i].EquationItem[j].ivalue = 65535;
                    }
                }
                // Every entry, index 0 included, ends with GroupId 0 and NextGroup 65535. The
                // array needs at least one element for this first line.
                Nodo.GrupList[0].GroupId = 0;
                Nodo.GrupList[0].NextGroup = 65535;
                for (int i = 1; i < MAX_NUM_GROUP_LIST; i++)
                {
                    Nodo.GrupList[i].GroupId = 0;
                    Nodo.GrupList[i].NextGroup = 65535;
                }
                // Forces a full blocking collection and then waits for pending finalizers before
                // returning, so the method's run time includes both.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            catch (Exception) { throw; }
        }
        #endregion
    }
}
