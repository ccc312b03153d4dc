using System;

namespace PanelAnchise
{
    // Enum and constant holders used by the program's own code. The numbers come from the code
    // beside each use (switch cases with literal numbers, the values the panel memory holds, the
    // string ids); where nothing fixes them the members follow declaration order.

    /// <summary>Positions in the _A path array: 0 cluster, 1 node.</summary>
    public enum Tag_Path_Ram_RW
    {
        Indice_Cluster = 0,
        Indice_Nodo = 1
    }

    /// <summary>
    /// Holder named GC by the group/output code (AnchiseFunction.MyGroupOutputs.cs). Because it hides System.GC
    /// in this namespace, Collect and WaitForPendingFinalizers forward to System.GC.
    /// </summary>
    public static class GC
    {
        public static void Collect() { System.GC.Collect(); }
        public static void WaitForPendingFinalizers() { System.GC.WaitForPendingFinalizers(); }

        // BoardCfg_Flags.Enrolled: 1 is an enrolled board.
        public enum YESNO { NO = 0, YES = 1 }

        // Arbitraggio of a module: 0 panel owned (the value the module filters list), 1 IAS.
        public enum ESA_STATO_ARBITRAGGIO { A_Primario = 0, A_Secondario = 1 }

        // A_tipo_OUT of the group lists; the same numbers are read back by
        // AnchiseFunction.CreaStringInOut and the group clean-up of AnchiseFunction.GroupListCompact.cs.
        public enum TipoIngressiUscite
        {
            TIU_In_Loop = 1,
            TIU_ActuatorDevice = 2,
            TIU_Rele_IO_Input = 3,
            TIU_Out_IO = 4,
            TIU_PSU_Output = 5,
            TIU_Output_Bess = 6,
            TIU_Ext_OnPan = 27,
            TIU_Output_Bess_On_Panel = 37,
            TIU_EvacOut = 50,
            TIU_EndMsgOut = 51,
            TIU_Out_BBus = 61,
            TIU_Rele_IO_Output = 62,
            TIU_Ext_ExpPrt = 114,
            TIU_Sil_ExpPrt = 115,
            TIU_OffDial_ExpPrt = 116,
            TIU_OndialExtPerif = 117,
            TIU_FaultsExtPerif = 118,
            TIU_Reset_ExpPrt = 119,
            TIU_InimOpenEvacZone = 150
        }

        // CCOMLocalPrg.Presence: bit 0 communicator, bit 1 LVE; 3 (both) is the AC+LVE board.
        public enum CCOM_PRESENCE_TYPE { CCT_LVE_PRESENT = 1, CCT_ACLVE = 3 }

        // Panel.Model bit 1: extinguishing pack present.
        public enum MODEL_FLAGS { PANEL_MODEL_FLAG_YES_PACK = 1 }

        // Bit of CommonLinePrg.Flags.Enrolled that marks an enrolled loop point.
        public enum DEVICE_ENROLLED_FLAG_BITS { NFP_DEV_ENROLLED_FLAG_ENROLLED = 4 }

        // TerminalCfg.type of a terminal used as output (1 input, 2 output, 3 zone).
        public enum TIPO_BBUS_DEVICE { BBD_EXP_TYPE = 2 }
    }

    /// <summary>
    /// Node slots of a cluster: slot 0 is the central unit; the node table has MAX_NUM_PANELS
    /// (49) entries, so the peripheral bitmap covers addresses 1..48.
    /// </summary>
    public enum eNodo { CENTRALE = 0, TABELLANODI = 49 }

    /// <summary>
    /// A_tipo_IN / A_tipo_OUT of the IAS group lists (same numbering as the standard lists:
    /// 1 loop, 2 NAC, 3 relay, 4 16 I/O, 5 PSU, 7 equation, 20..27 extinguishing items, 50/51
    /// evacuation zone / end message, 100 panel input, 150 open-protocol evacuation zone).
    /// </summary>
    public enum Enum_Tipo_Attivazione : uint
    {
        Stato_Ingresso_Multiscopo = 1,
        NAC_Stato = 2,
        RELE_Stato = 3,
        IO16_Stato = 4,
        Alimentatori_Multiscopo = 5,
        Uscita_Multiscopo = 1,
        NAC_Multiscopo = 2,
        Relè_Multiscopo = 3,
        IO16_Uscita = 4,
        Alimentatori = 5,
        Equazioni = 7,
        Immediata_Estinzione = 20,
        Ingresso_Pre_Estinzione = 21,
        Ingresso_Estinzione_Automatica = 22,
        Ingresso_Estinzione_Manuale = 23,
        Ingresso_Stop_Manuale_Estinzione = 24,
        Ingresso_Stop_Esterno_Estinzione = 25,
        Ingresso_Difetto_Estinzione = 26,
        Immediata_Test_Di_Evacuazione = 27,
        On_Off_Evacuazione = 50,
        Messaggio_Evacuazione = 51,
        Pulsante_TE = 100,
        On_Off_Evacuazione_Nodi = 150
    }

    /// <summary>PSU arbitration: 1 is the IAS-owned PSU, as ucNewPanelUltra presets it.</summary>
    public enum Enum_Abilitazione_Arbitraggio_PSU : uint
    {
        Arbitraggio_Pannello = 0,
        Arbitraggio_Nac1 = 1
    }

    public static class MyLibrary
    {
        // Positions in _A: 0 cluster (LAN), 1 node; PANEL follows in declaration order.
        public enum Event_Node { LAN = 0, NODE = 1, PANEL = 2 }

        // 255 selects every loop/module pair (RiempiGridDeviceWalkTest is called with 255).
        public enum Specific_Node { ALL = 255 }
    }

    public static class UDP_2010
    {
        // Positions in _A: 0 cluster, 1 node, 3 module, 9 item (FormMain.Scrivi(63) writes item A[9]).
        public enum Index { A_CLUSTER = 0, A_NODO = 1, A_MODULE = 3, A_FILE = 9 }
    }

    public static class Main_Anchise
    {
        // Sections of FormMain.Scrivi for ucIFAMEVAC: 61 the audio file descriptors, 63 the
        // single audio file at A[9].
        public enum ESPerazioni { SCRIVI_TIPO_MESSAGES = 61, SCRIVI_MESSAGES = 63 }
    }

    /// <summary>Read/write sections of the IFAM-EVAC audio files (AnchiseComm.Read codes).</summary>
    public static class YS
    {
        public const int CMD_PRG_AUDIO_FILES = 60;
        public const int CMD_PRG_AUDIO_DESCRIBER = 61;
        public const int CMD_PRG_AUDIO_SD = 62;
        public const int CMD_PRG_AUDIO_EVAC_FILES = 62;
    }

    /// <summary>IngressoUscite.tipo as ucMatriceEvac labels it (same ids as CreaStringInOut).</summary>
    public enum EIngressiUscite
    {
        Loop = 1,
        Nac = 2,
        Relay = 3,
        IO = 4,
        PSU = 5,
        Equation = 7,
        Pwr_fail = 20,
        Pwr_Loop = 21,
        Mains_fault = 22,
        Battery_fault = 23,
        Ext_PSU_fault = 24,
        Ext_PSU_test = 25,
        fault = 26,
        Line = 27,
        Teleallarme_ = 50,
        Teleallarme_fulletest = 51,
        Panel = 100
    }

    public static class AnchiseConst
    {
        // CanStatus.Modules[].Tipo of the CAN boards (12 FPAM and 14 FFT are literal cases).
        public const byte _EMODULE_TYPE_LOOP = 1;
        public const byte _EMODULE_TYPE_PSU = 2;
        public const byte _EMODULE_TYPE_DIALER = 3;
        public const byte _EMODULE_TYPE_HORNET = 4;
        public const byte _EMODULE_TYPE_NAC = 5;
        public const byte _EMODULE_TYPE_RELE = 6;
        public const byte _EMODULE_TYPE_LED = 7;
        public const byte _EMODULE_TYPE_IO = 8;
        public const byte _EMODULE_TYPE_SOUNDER = 9;
        public const byte _EMODULE_TYPE_LAN = 10;
        public const byte _EMODULE_TYPE_ESTINZIONE = 11;
        public const byte _EMODULE_TYPE_IAS_IAM = 13;
        public const byte _EMODULE_TYPE_IDANET = 15;
        public const byte _EMODULE_TYPE_IAS_IAM_AMP = 16;

        // AnchiseSerialTcpSetting.TipoComm: 1 serial, 2 TCP, 4 cloud socket.
        public enum CommType { SERIAL = 1, TCP = 2, INTERNET_SOCKET = 4 }
    }

    // TipoComm of the channel: 1 serial, 2 TCP, 4 cloud.
    public enum AnchiseTipoComm { Serial = 1, Tcp = 2, Cloud = 4 }
    public static class MyTypeComm { public const int Cloud = 4; }
    public static class JTxCmdType { public const int JTx_CLOUD = 4; }
    public enum E_Type_Comm { Cloud_FTP = 4 }
    public enum TipoCanale { CANALE_SERIALE = 1, CANALE_TCP = 2 }
    // The backup CPU's channel: its dialog (FormSetting, caller CPUBCK) gives it a port of the machine's
    // serial list, shown there only for TipoComm 1, as the dialer's serial channel.
    public enum COMUNICATION_TYPE { TCP_SERIAL = 1 }

    /// <summary>pubCommnLine.tipo of the object whose action link is set by ucActionIAS.</summary>
    public static class TypePanel
    {
        public const int tpObj_LAN_CommLine_Loop = 1;
        public const int tpObj_LAN_CommLine_Nac = 2;
        public const int tpObj_LAN_CommLine_Io = 4;
        public const int tpObj_LAN_CommLine_Equation = 7;
        public const int tpObj_LAN_CommLine_Timer = 8;
        public const int tpObj_LAN_CommLine_Button = 9;
        public const int tpObj_LAN_CommLine_Mimic = 10;
        public const int tpObj_LAN_CommLine_OnDelay = 11;
        public const int tpObj_LAN_CommLine_OffDelay = 12;
        public const int tpObj_LAN_CommLine_Sender = 13;
        public const int tpObj_LAN_CommLine_Receiver = 14;
        public const int tpObj_LAN_CommLine_Corse = 15;
        public const int tpObj_LAN_CommLine_CielNode = 16;
        public const int tpObj_LAN_CommLine_GroupOut = 17;
        public const int tpObj_LAN_CommLine_Estinguenti = 20;
        public const int tpObj_LAN_CommLine_Estinguenti_PreAllarme = 21;
        public const int tpObj_LAN_CommLine_Estinguenti_AutoEstinzione = 22;
        public const int tpObj_LAN_CommLine_Estinguenti_AzManualeInAllarme = 23;
    }

    public static class StructAction
    {
        // ActionElement.What of a free action slot, and the action chain of the IAS actions.
        public static class Azione
        {
            public const byte NOTUSED = 0xFF;
            public const byte IAS_NextStepIndex = 30;
        }
    }

    /// <summary>IngressoUscite.tipo of AnchiseFunction.GroupZeroUpdates.cs ("TIPO: 1 Ingresso 2 Uscita").</summary>
    public enum MyTipo
    {
        Ingresso = 1,
        USCITA = 2,
        RELE = 3,
        SIRENA = 4,
        TASTIERA = 5,
        USCITA_CONTATTO_TERRA = 6,
        USCITA_NC = 8
    }

    // LanServices.SIAFlag.SIAFlags bits (same masks as ucLanCcom).
    public enum LanPrg_t_SIAFlag : byte
    {
        ADD_EVN_FLAG = 0x01,
        ADD_PAN_FLAG = 0x02,
        ADD_ZONE_FLAG = 0x04,
        ADD_POINT_FLAG = 0x08,
        ADD_DEVICE_FLAG = 0x10,
        ADD_BLOCK_FLAG = 0x20,
        ADD_IP2RX_COMPATIBLE = 0x40,
        ADD_ZONE_SET = 0x80
    }

    // LanConfig.Flags bits (same masks as ucLanCcom).
    public enum PnlNet_t_LanConf_F : byte
    {
        UPnP = 0x01,
        Dhcp = 0x02,
        Bacnet = 0x04,
        WebResetEnabled = 0x08,
        WebSilenceEnabled = 0x10,
        NtpToPanelEnabled = 0x20,
        ModBusDaIP = 0x40
    }

    // AddressBook.Recipient[].Encryption: 1 AES128, 2 AES192, 3 AES256.
    public enum PnlNet_t_Lan_Encr : byte { NONE = 0, AES128 = 1, AES192 = 2, AES256 = 3 }
    // Recipient[].Tipo of the TCP receiver that carries a key.
    public enum PnlNet_t_add : byte { TCP_RX5 = 2 }
    // AddressBook.Recipient holds 32 entries.
    public enum PnlNet_t_add_book { MAX_LANRECIPIENTS = 32 }

    /// <summary>Device classes (the codes of the filter buttons and of DeterminaClasse).</summary>
    public enum DEVICE_TYPE : byte
    {
        SENSOR = 1,
        INPUT = 2,
        OUTPUT = 3,
        INPUTOUTPUT = 4,
        SOUNDER = 5,
        CALLPOINT = 6
    }

    /// <summary>ThresholdType index of each averaging row: row 5 is 0, row 4 is 1, row 3 is 2.</summary>
    public static class VirtualCsStruct
    {
        public enum t5 { T1 = 0 }
        public enum t4 { T2 = 1 }
        public enum t3 { T3 = 2 }
    }

    /// <summary>Bit positions for AnchiseFunction.IsBitSet16/SetBit16.</summary>
    public static class BIT
    {
        public const byte B0 = 0;
        public const byte B8 = 8;
        public const byte B9 = 9;
        public const byte B10 = 10;
        public const byte B11 = 11;
    }

    public static class AnchiseGestioni
    {
        // IAS groups are 0..239 (MAX_NUM_GROUP_IAS).
        public enum Ias { MAXGROUP = 240 }
    }

    /// <summary>LoopPrg.Type of the loops that ucReportDiag labels.</summary>
    public enum NOTIFIER_LOOP : byte
    {
        NOTIFIER_NOTSOLUTION = 0,
        NOTIFIER_MILLENNIUM = 1,
        NOTIFIER_ONYX_IDNET = 2,
        NOTIFIER_ONYX_DETECTION = 3,
        INIM_SMART = 4
    }

    /// <summary>
    /// Status of LoopModulePrg.PassingCmd[]: 0 cleared before each command; 2 and 3 end the polling
    /// (the loop and real-time views test the same numbers), 3 a command carried out.
    /// </summary>
    public enum STATUS_PASSING_CMD : byte { Nothing = 0, InProgress = 2, Complete = 3 }

    /// <summary>
    /// Passing commands (READ_DIRTY/READ_POWER/READ_ALARM_COUNTER); ReadDeviceInfo is the read code of
    /// the devices' info (service dates, lamp tests: AnchiseComm.Read 27), which the diagnostics read.
    /// </summary>
    public enum CENTRAL_COMMAND : byte
    {
        ReadDeviceInfo = 27,
        ReadContaminazione = 101,
        ReadTensione = 102,
        ReadContaAllarmi = 103
    }

    /// <summary>Slots of IFAMEVACModulePrg.AudioSourcePanelPrg.</summary>
    public static class MEX_AUDIO_SRC
    {
        public const int MIC_PANEL_1 = 0;
        public const int MIC_REMOTE_PANEL_1 = 1;
        public const int MIC_PANEL_2 = 2;
        public const int MIC_REMOTE_PANEL_2 = 3;
        public const int MIC_TILT = 4;
        public const int MIC_BASE = 5;
        public const int EXT_AUDIO_SRC_1 = 6;
        public const int EXT_AUDIO_SRC_2 = 7;
    }

    /// <summary>Flash messages 18..20, the slots InitPriority leaves to these three.</summary>
    public static class FLASH_MEX
    {
        public const int EXTERN_MIC_MESSAGE = 18;
        public const int EXTERN_MIC_MESSAGE2 = 19;
        public const int EXTERN_AUDIO_SRC_MESSAGE = 20;
    }

    // ExpansionPrgs[].Type of an empty expansion slot.
    public enum ExpansionType : byte { NotPresent = 0 }

    public static class Utils
    {
        /// <summary>Binary text of value, left-padded with zeros to at least len digits.</summary>
        public static string binaryString(byte value, int len)
        {
            return Convert.ToString(value, 2).PadLeft(len, '0');
        }
    }

    public static class AnchiseEnums
    {
        public enum Struttura
        {
            TerminalDefoult = 0,
            TerminalPanel = 0,
            TerminalZone = 1,
            TerminalIndipendent = 2,
            TerminalOutput = 3,
            InputGroup = 60,
            OutputGroup = 61,
            RORGI = 62
        }

        // CommonLinePrg.Mode of a terminal.
        public enum Sensor { Fire = 0 }
    }

    /// <summary>Names of language texts looked up by name (StringheFunct.CercaStringa).</summary>
    public enum StringheGuiLang
    {
        pnlLoopItem,
        pnlLoopItemTreePSU,
        pnlLoopItemTreeLED,
        pnlLoopItemTreeRELE,
        pnlLoopItemTreeNAC,
        pnlLoopItemTreeMOD16IO,
        pnlLoopItemTreeEstinguishers
    }

    /// <summary>Kinds of group point ucGruppi opens (A_tipo numbering; NR_AZIONE an action).</summary>
    public enum PeriferichePRG
    {
        NR_LOOP = 1,
        NR_SAB = 2,
        NR_RELE = 3,
        NR_IO16 = 4,
        NR_PSU = 5,
        NR_ACTION_LINGIC = 7,
        NR_AZIONE = 8
    }

    public enum WIRELESS { CUSTOM = 0 }

    public enum RegisterIAS : uint
    {
        audioSettingsSlot0NormalPageAddr = 0,
        audioSettingsSlot0ExtPageAddr = 1
    }

    public static class AppDecriptor
    {
        // Device Type on a loop: 20 is the opto (RISOLOOP) FormAddObject looks for.
        public enum tipoApparecchi { SIRENATARGET = 2, OUTINDIRIZZABILE = 3, RISOLOOP = 20 }
    }

    public static class AnchiseValori
    {
        public static class Server
        {
            public static class RamLocation
            {
                // Serial: the IAS device of the packet reads (4, as the other IAS reads pass);
                // Trasport: the label of the equation read (42, as LeggiEquation shows).
                public static class Tipo_Pannello
                {
                    public const byte Serial = 4;
                    public const byte Trasport = 42;
                    public const byte PGestFluido = 2;
                }
            }
        }
    }

    // BessPrg/MimicPrg[].IsPresent.
    public enum GALLEREX_BESS_IS_PRESENT : byte { IS_NOT_PRESENT = 0, IS_PRESENT = 1 }

    public static class PanelManager
    {
        // Panel.Model bit 0: compact panel.
        public enum ProductModels { COMPACT = 0 }
    }

    // DialerCompact.NumTel[].Tipo.
    public enum DialerCompactType { TYPE_CONTACTID = 0, TYPE_SIAIP = 2, TYPE_VIP_CAPANNONE = 4, TYPE_SMS_CAPANNONE = 5 }

    // LoopPrg.Type handled when a point is added (4 is the program's own loop).
    public enum TIPO_LOOP { SPCA = 1, PIAN = 2, ULTRAVOX = 3, IAS = 4 }

    // Image indices of imgLoopOrder.
    public enum StatusBranchOrder { BRANCHOK = 0, BRANCHWARNING = 1, BRANCHFAIL = 2 }

    // TerminalCfg.type of a terminal: 1 input, 2 output, 3 zone.
    public enum TerminalsXConfig { UseOCIO = 1, UseOutputDigital = 2 }
    public enum Tipologia_Terminali : byte { PL_T_INPUT = 1, PL_T_OUTPUT = 2, PL_T_ZONE = 3 }

    // Device Type of a loop point (14 is the output whose extended index is a BESS address).
    public enum DEVICE_LIST : byte { MIMIC = 2, INPUT = 3, BESS = 14 }

    // LoopPrg.Type of the loop whose points carry a logical father.
    public enum LOOP_LIST : byte { LOOP_INBUILD = 4 }

    // Enrolled value of a point enrolled on the loop (bit 4, as FormPhisical writes 16).
    public enum ENROLLED_TYPE : byte { ENROLLED_LOOP = 16 }

    // Bit of CommonLinePrg.Flags.Enrolled read in real time.
    public enum DEVICE_FLAGS_RT_FIELD { Enrolled = 4 }

    // PassingOptions.Loop bits: 0 loop number, 1 firmware 3.16 frame.
    public enum ByteBitDefine { LOOP_NUM_0 = 0, FIRMWARE_3_16 = 1 }

    public static class Globali
    {
        // Panel.Model of a new node (the value FormMain gives a PRAESIDIA node).
        public enum TYPE_DEVICE { TALMENEX_ANCHISE_PANEL = 0xFF }
    }

    // Language ids of the lamp report messages (added to AnchiseGeneral.StringAdd1).
    public enum SoluzioneMessaggi { Salvataggio = 0 }
    public enum FunzioniMessaggi { ModuleSelect = 0 }
    public enum ParametriMessagi { Save = 0 }

    public enum ACTION_MODE { NEW_EMPTY = 1 }

    // Last argument of FormGroupList: the arbitration of the list (1 IAS).
    public enum GROUP_TYPE { GT_INPUT_STANDARD = 0, GT_INPUT_IAS = 1 }

    // Central type for inOutProgrammazione (253 is the panel protocol) and its OK answer (4).
    public enum CENTRALE_TIPO { _DIGIMAX_4000_RX = 253 }
    public enum ANSWER { OP_OK = 4 }
}
