/*
 * Gathers the numeric limits, binary record sizes, command and event codes, bit positions and
 * protocol version numbers used across the panel programming code, as compile-time constants on
 * the partial AnchiseGeneral class. Beside them sit one instance field for LAN programming data
 * and a few static helpers that resolve paths next to the executable. The size constants come in
 * base, _NEW, _COMPACT, _MICRO and _IAS variants that callers choose between by panel type. The
 * log constants split the one-byte event space into contiguous category ranges bounded by UP_LIMIT
 * and DOWN_LIMIT pairs. The three cloud URL getters re-read an INI file on every call and pass
 * what they find to DecryptString.
 */
using System;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Janus;
using PanelAnchise;
using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
   public partial class AnchiseGeneral
    {
        /// <summary>
        /// The underscore is only a C# digit separator, so the value is 0x15C2000; it is typed
        /// uint, so comparisons against it use unsigned arithmetic.
        /// </summary>
        public const uint SerialNumberToIngressoNC = 0x15C_2000;

        public const byte NETWORK_PORTS_NUM = 0x02;
        public const byte NETWORK_IDANET_PORTS_NUM = 0x04;
        /// <summary>
        /// The extra commands here and in the Comandi Aggiuntivi region occupy 100 to 107 with no
        /// overlaps, READ_DEV_MEMORY through READ_ALARM_COUNTER at 100–103 and these at 104–107.
        /// READDRESS_ALL sits apart at 3, so any new command value must be checked against both
        /// groups.
        /// </summary>
        public const UInt16 ACQUIRE_ON_LOOP = 106;
        public const UInt16 READDRESS_ON_LOOP = 105;
        public const UInt16 READDRESS_PC = 104;
        public const UInt16 READDRESS_ALL = 3;
        public const UInt16 READDRESS_ONLYSERIAL = 107;

        public const uint T_Varius = 10013;

        /// <summary>
        /// The write and read codes for extended data are adjacent values, 47 and 48.
        /// </summary>
        public const UInt16 WRITE_EXTENDED_DATA = 47;
        public const UInt16 READ_EXTENDED_DATA = 48;
        /// <summary>
        /// Written as highest number plus one, so MAX_NUM_USER is 1000 and an array sized by it
        /// takes indexes 0 to 999. MAX_NUM_SECTION works the same way: 49 + 1 gives 50 slots,
        /// indexes 0 to 49.
        /// </summary>
        public const Int32 MAX_NUM_USER = 999 + 1;
        public const Int32 MAX_NUM_SECTION = 49 + 1;
        public const Int32 MAX_URL_LENGTH = 100;
        public const Int32 MAX_SUBJECT_LENGTH = 50;
        public const Int32 MAX_USER_LENGTH = 50;
        public const Int32 MAX_ADDRESSBOOK_LEN = 32;
        public const Int32 MAX_CODCLI_LEN = 6;
        public const Int32 MAX_KEY_LEN = 32;
        public const Int32 MAX_EVAC_ZONE = 256;
        public const Int32 MAX_NUM_SMART_485_IN = 15;
        public const Int32 SMART485IN_CHANNELS = 10;
        public const Int32 MAX_NUM_SMARTLEVEL = 0x04;
        public const Int32 SMARTLEVEL_OUTPUTS = 3;
        public const int MAX_TIMES_ZONES = 162;
        public const int MAX_NUM_EVENTCODE = 307;
        public const byte MAX_NUM_ACCEPTANCE_FILTER = 0x05;
        public const byte MAX_NUM_LOOP_MODULE = 0x08;
        public const byte MAX_NUM_LOOP_PRG = 0x02;
        public const byte MAX_NUM_REPEATER = 0x0F;
        public const byte MAX_NUM_CLUSTER = 20;
        public const byte MAX_NUM_CODE = 100;
        public const int MAX_NUM_ZONE = 1000;
        public const int MAX_NUM_AUDIO_ZONES = 1000;
        public const byte MAX_NUM_AUDIO_SECTORS = 50;
        public const byte MAX_NUM_SINGLE_LINE_PAGERS = 64;
        public const byte MAX_NUM_PAGER_KEYS = 24;

        /// <summary>
        /// Six bytes hold 6 × 8 = 48 bits, the same count as MAX_NUM_PANELS_48, not the 49 of
        /// MAX_NUM_PANELS.
        /// </summary>
        public const byte PANEL_MASK_NUM_BYTES = 6;
        public const byte MAX_NUM_SCENARIOS = 0x04;
        public const byte MAX_NUM_MEX_PER_EMERGENCY_LEVEL = 4;


        /// <summary>
        /// Byte-typed limits cannot go above 255. MAX_NUM_LOOP_DEVICE is 0xF1, which is 241.
        /// </summary>
        public const byte MAX_NUM_LOOP = 16;
        public const byte MAX_NUM_LOOP_DEVICE = 0xF1;

        public const byte MAX_NUM_SERIAL = 0x04;
        public const byte MAX_NUM_TIMER = 0x20;

        public const byte MAX_NUM_FESTIVE = 15;

        public const byte MAX_NUM_NAC_MODULE = 16;
        public const byte MAX_NUM_NAC_COMMON_LINE = 4;
        public const byte MAX_NUM_NAC_THRESHOLD = 5;

        public const byte MAX_NUM_RELAY_MODULE = 16;

        public const byte MAX_NUM_NAC_PSU_MODULE = 3;
        public const byte MAX_NUM_PSU_MODULE = 4;

        public const byte MAX_NUM_IFAMAMP_MODULE = 32;
        public const byte MAX_NUM_FFT_PER_NODE = 16;
        public const byte MAX_NUM_RISERS_PER_FFT = 4;

        public const byte MAX_IDX_AUDIOPAR = 3;

        public const byte MAX_NUM_AUDIO_INPUTS = 8;
        public const byte MAX_NUM_AUDIO_SOURCES = 10;
        public const byte MAX_NUM_AUX_AUDIO_INPUTS = 2;

        public const byte MAX_NUM_COMP_MESSAGE = 8;
        public const byte COMPOSED_MEX_NUM = 8;
        public const byte MAX_NUM_MSG_FOR_COMP = 4;

        /// <summary>
        /// 125 bytes give 125 × 8 = 1000 bits, the same count as MAX_NUM_AUDIO_ZONES.
        /// </summary>
        public const UInt16 AUDIO_ZONES_MASK_BYTES = 125;
        public const UInt16 LOGICAL_AUDIO_SOURCES = 256;

        public const byte MAX_NUM_AUDIO_SERVER = 4;

        public const byte FLASH_MEX_NUM = 60;
        public const byte SD_MEX_NUM = 40;

        /// <summary>
        /// The priority bands do not overlap and run from high to low: evacuation 220–253, alert
        /// 190–219, staff 170–189, chime 164–168, flash up to 156. The values 169 and 157–163 fall
        /// in no band.
        /// </summary>
        public const byte MAX_EVAC_MSG_PR = 253;
        public const byte MIN_EVAC_PR = 220;
        public const byte MAX_ALERT_PR = 219;
        public const byte MIN_ALERT_PR = 190;
        public const byte MAX_STAFF_PR = 189;
        public const byte MIN_STAFF_PR = 170;
        public const byte MAX_CHIME_PR = 168;
        public const byte MIN_CHIME_PR = 164;
        public const byte MAX_FLASH_PR = 156;

        public const byte MAX_NUM_16_IO_MODULE = 0x04;
        public const byte MAX_NUM_16_IO_COMMON_LINE = 0x10;

        /// <summary>
        /// Typed UInt16 because 1000 exceeds a byte, while the IAS and HORNET group limits of 240
        /// fit in one.
        /// </summary>
        public const UInt16 MAX_NUM_GROUP = 1000;
        public const UInt16 MAX_NUM_GROUP_IAS = 240; //solo per evitare problemi con i groups
        public const byte MAX_NUM_GROUP_HORNET = 240;


        public const UInt16 MAX_NUM_EQUATION = 256;
        public const byte MAX_NUM_EQUATION_AUDIO = 64;
        public const int MAX_NUM_TRIGGER = 500;
        public const byte MAX_NUM_ACTION = 100;

        public const UInt16 MAX_NUM_AUDIO_ACTION = 1000;

        public const byte MAX_NUM_ACTION_DIAL_COMAPCT = 32;

        public const byte MAX_LEN_TIMEZONE = 100;

        public const byte MAX_NUM_DIALER_MESSAGE = 100; // number of compose messages
        public const byte MAX_NUM_DIALER_MESSAGE_COMPACT = 32;

        public const byte MAX_CUSTOM_BUTTON = 10;     // number of custom mimikLabel
        public const byte MAX_CUSTOM_BMP = 10;
        public const byte MAX_CUSTOM_LABEL = 10;

        public const byte MAX_NUM_HORNET_MODULE = 1; //utilizzato su 840

        public const byte MAX_LOOP_LABEL_LENGTH = 20;

        public const byte MAX_LOOP_POINT_LABEL_LENGTH = 20;

        public const byte MAX_LABEL_LENGTH = 20;
        public const byte LEN_LOGGER_ELEMENT = 76;
        public const byte LEN_LOGGER_ELEMENT_IAS = 180;


        public const byte TIMER_LABEL_LENGTH = 20;

        public const byte FESTIVE_LABEL_LENGTH = 20;

        public const byte OUTPUT_LABEL_LENGTH = 20;
        public const byte MAX_NUM_RELE_OUTPUT = 4;
        public const byte MAX_NUM_RELE_OUTPUT_COMPACT = 1;

        public const byte GROUP_LABEL_LENGTH = 20;

        public const byte MAX_EQUATION_STACK_SIZE = 100;

        public const byte MAX_PERIODIC_ACTION = 5;

        public const byte LEN_DAYLIGHT_ELEMENT = 8;

        public const Int32 MAX_NUM_LOGGER_EVENT = 20000;
        public const Int32 MAX_NUM_GROUP_LIST = 10000;

        public const byte MAX_NUM_IDX_LOG = 12;

        public const byte ZONE_LABEL_LENGTH = 20;

        public const byte MAX_NUM_PANELS = 49;

        public const byte MAX_NUM_PANELS_48 = 48;
        public const byte MAX_LENGTH_STRINGA = 20;
        public const byte CUSTOM_LABEL_LENGTH = 50;

        public const byte MAX_NUM_CUSTOMERCODE = 5;

        /// <summary>
        /// Derived from MAX_NUM_IDX_LOG, so it is 12 − 1 = 11, the highest valid index of a 12-slot
        /// table, and it follows any change to that count.
        /// </summary>
        public const byte MAX_IDX_LOG_SOME_RT = MAX_NUM_IDX_LOG - 1;

        /// <summary>
        /// These counts equal CANSTATUS_STRUCT_SIZE (39) and CANSTATUS_IAS_STRUCT_SIZE (44), so
        /// changing one without the other breaks the match.
        /// </summary>
        public const byte MAX_NUM_CAN_DEVICE = 39;
        public const byte MAX_NUM_CAN_IAS_DEVICE = 44;
        public const byte MAX_NUM_CABINET = 4;
        public const byte MAX_NUM_SLOT = 8;
        public const byte MAX_NUM_LED_MODULE = 7;
        public const byte MAX_NUM_LED = 50;
        public const byte MAX_NUM_LED_COMPACT = 30;


        public const byte MAX_NUM_EXTING_ZONE = 10;
        public const byte MAX_NUM_EXTING_POINT = 20;
        public const byte MAX_NUM_EXTING_POINT_ZONE = 200;

        public const byte MAX_NUM_EXTING_MODULE = 24;


        /// <summary>
        /// Sizes typed byte must stay at or below 255; PSU1000MODULESTRUCT_SIZE at 216 is the
        /// largest of them, and a record that grows past 255 needs its constant retyped to int.
        /// </summary>
        public const byte AUDIOSECTORSTRUCT_SIZE = 145;

        public const byte MIMICSTRUCT_SIZE = 224;

        public const byte PERIODIC_ACTION_STRUCT_SIZE = 8;

        public const byte PERIODIC_ACTION_AUDIO_STRUCT_SIZE = 4;

        public const byte GROUP_LISTSTRUCT_SIZE = 4;

        public const byte GROUPSTRUCT_SIZE = 28;

        /// <summary>
        /// The group record has three layouts, 28, 30 and 26 bytes. Each caller has to pick the one
        /// that matches the connected panel.
        /// </summary>
        public const byte GROUPSTRUCT_SIZE_MAX_2_00 = 30;

        public const byte GROUPSTRUCT_SIZE_IAS = 26;

        public const byte ZONESTRUCT_SIZE = 26;

        /// <summary>
        /// The _NEW variant here is one byte smaller than the base size, so a _NEW suffix does not
        /// mean a larger record.
        /// </summary>
        public const byte PANELSTRUCT_SIZE = 52;
        public const byte PANELSTRUCT_SIZE_NEW = 51;

        public const byte PANELSTRUCT_SIZE_COMPACT = 48;
        public const byte PANELFPAM_STRUCT_SIZE = 36;
        public const byte HORNETSTRUCT_SIZE = 16;

        public const int NETWORKSTRUCT_SIZE = 736;


        public const byte PSUMODULESTRUCT_SIZE = 204;
        public const byte PSUMODULESTRUCT_SIZE_NEW = 212;
        public const byte PSU1000MODULESTRUCT_SIZE = 216;

        /// <summary>
        /// Each module size is twice the matching LOOPMSTRUCT size plus 12: 2 × 14556 + 12 = 29124
        /// and 2 × 15038 + 12 = 30088. Edit the pairs together.
        /// </summary>
        public const int LOOPMODULESTRUCT_SIZE = 29124;
        public const int LOOPMODULESTRUCT_SIZE_NEW = 30088;
        public const int LOOPMODULE_INFO_STRUCT_SIZE = 10;

        /// <summary>
        /// Both sizes work out as MAX_NUM_LOOP_DEVICE devices plus LOOPM_INFO_STRUCT_SIZE: 241 × 60
        /// + 96 = 14556 with DEVICESTRUCT_SIZE, and 241 × 62 + 96 = 15038 with
        /// DEVICESTRUCT_SIZE_NEW.
        /// </summary>
        public const int LOOPMSTRUCT_SIZE = 14556;
        public const int LOOPMSTRUCT_SIZE_NEW = 15038;
        public const int LOOPM_INFO_STRUCT_SIZE = 96;

        /// <summary>
        /// The 2-byte growth per device, times 241 devices, accounts for the whole 482-byte
        /// difference between the two LOOPMSTRUCT sizes.
        /// </summary>
        public const int DEVICESTRUCT_SIZE = 60;
        public const int DEVICESTRUCT_SIZE_NEW = 62;


        public const byte COMMONLINESTRUCT_SIZE = 48;
        public const byte COMMONLINESTRUCT_SIZE_NEW = 50;



        /// <summary>
        /// The compact NAC layouts are larger than the standard ones (296 and 304 against 260 and
        /// 268), and every _NEW form adds 8 bytes to its base.
        /// </summary>
        public const int NACMODULESTRUCT_SIZE = 260;
        public const int NACMODULESTRUCT_SIZE_NEW = 268;
        public const int NACMODULESTRUCT_SIZE_COMPACT = 296;
        public const int NACMODULESTRUCT_SIZE_COMPACT_NEW = 304;
        public const byte HORNETMODULESTRUCT_SIZE = 20;

        /// <summary>
        /// The compact dialler record is smaller and has an odd length, 4027, so its length cannot
        /// be derived from the standard 4072.
        /// </summary>
        public const int DIALLERSTRUCT_SIZE = 4072;
        public const int DIALLERSTRUCT_SIZE_COMPACT = 4027;
        public const int DIALLER_4G_STRUCT_SIZE = 7616;

        public const byte RELEMODULESTRUCT_SIZE = 220;
        public const byte RELEMODULESTRUCT_SIZE_NEW = 228;
        public const byte RELEMODULESTRUCT_SIZE_COMPACT = 64;
        public const byte RELEMODULESTRUCT_SIZE_COMPACT_NEW = 68;

        public const int IO16MODULESTRUCT_SIZE = 796;
        public const int IO16MODULESTRUCT_SIZE_NEW = 828;

        public const int LEDMODULESTRUCT_SIZE = 676;
        public const int LEDMODULESTRUCT_SIZE_NEW = 976;
        public const int LEDMODULESTRUCT_SIZE_COMPACT = 304;
        /// <summary>
        /// The compact and micro extinguish layouts have the same 152-byte size but are kept as
        /// separate constants.
        /// </summary>
        public const int EXTINGUISHMODULESTRUCT_SIZE = 1052;
        public const int EXTINGUISHMODULESTRUCT_SIZE_COMPACT = 152;
        public const int EXTINGUISHMODULESTRUCT_SIZE_MICRO = 152;
        public const byte REPEATERSTRUCT_SIZE = 21;

        public const byte FILTERACCEPTSTRUCT_SIZE = 166;

        public const byte CAN_MODULE_STRUCT_SIZE = 16;

        public const byte CANSTATUS_STRUCT_SIZE = 39;
        public const byte CANSTATUS_IAS_STRUCT_SIZE = 44;

        public const byte BOARDCFG_STRUCT_SIZE = 8;

        public const byte TIMERSTRUCT_SIZE = 38;

        public const byte FESTIVITASTRUCT_SIZE = 25;

        public const int EQUATIONSTRUCT_SIZE = 432;

        public const int TRIGGER_STRUCT_SIZE = 34;

        public const int CODE_STRUCT_SIZE = 26;

        public const int OntruimingAlarmPrg_STRUCT_SIZE = 34;

        public const int ACTION_STRUCT_SIZE = 32;

        public const int ACTION_AUDIO_STRUCT_SIZE = 158;

        public const int LAN_MODULE_STRUCT__SIZE = 8376;

        public const int LocalEvacPrg_STRUCT__SIZE = 1028;

        public const int DIALLER_HEADER_MSG_STRUCT_SIZE = 1000;
        public const int DIALLER_SMS_MSG_STRUCT_SIZE = 14000;
        public const int AUDIO_FILE_DESCRITTORE = 1920;
        public const int AUDIO_FILE_DESCRITTORE_SD = 960;
        public const int START_AUDIO_FILE_ADDRESS = 0x200000;
        public const int DIALLER_SMS_MSG_STRUCT_SIZE_COMPACT = 4480;

        #region Protocol Code

        /// <summary>
        /// Loop protocol codes start at 1; no code here uses 0.
        /// </summary>
        public const byte PROTOCOL_LOOP_Argus = 1;
        public const byte PROTOCOL_LOOP_Wizmart = 2;
        public const byte PROTOCOL_LOOP_Apollo = 3;
        public const byte PROTOCOL_LOOP_Inim = 4;
        #endregion

        public const byte CUSTOMBUTTON_STRUCT_SIZE = 34;

        public const byte CUSTOMBITMAP_STRUCT_SIZE = 18;

        public const byte CUSTOMLABEL_STRUCT_SIZE = 64;

        public const int SNAPSHOTSTRUCT_SIZE = 16;

        // firma dei rom
        public const byte FIRMAROM_STRUCT_SIZE = 62;

        // cloud
        public const int CLOUD_MAX_PRG_STRUCT_SIZE = 268;
        public const int CLOUD_COMPACT_PRG_STRUCT_SIZE = 273;
        public const int CLOUD_COMPACT_PRG_STRUCT_SIZE_ALL = 288;
        public const int ComServices_PRG_STRUCT_SIZE = 44;
        public const int CCOMLocalPrg_PRG_STRUCT_SIZE = 1332;
        public const int CCOMLocalPrg_MICRO_PRG_STRUCT_SIZE = 1858;

        public const int IFAMEVACSTRUCT_SIZE = 1884;
        public const int IFAMAMPSTRUCT_SIZE = 56;
        public const int IFAMFFTSTRUCT_SIZE = 116;
        public const int IDANETSTRUCT_SIZE = 20;

        public const int MANEMERGTSTRUCT_SIZE = 504;

        public const int AUDIO_ZONESTRUCT_SIZE = 44;

        // ID LOOP
        public const byte ID_TWO_LOOP_MODULE = 0x01;
        /// <summary>
        /// Module type IDs run 0x01 to 0x09 with one value per kind, starting with
        /// ID_TWO_LOOP_MODULE.
        /// </summary>
        public const byte ID_PSU_MODULE = 0x02;
        public const byte ID_DIALLER_MODULE = 0x03;
        public const byte ID_HORNET_MODULE = 0x04;
        public const byte ID_NAC_MODULE = 0x05;
        public const byte ID_RELAY_MODULE = 0x06;
        public const byte ID_LED_MODULE = 0x07;
        public const byte ID_16_IO_MODULE = 0x08;
        public const byte ID_EMERGENCY_CPU = 0x09;

        #region Sensor Class

        /// <summary>
        /// Class codes here use 0x00–0x06 and 0x0B–0x0E; 0x07 to 0x0A are not assigned.
        /// </summary>
        public const byte NO_CLASS = 0x00;
        public const byte CL_SENSORE = 0x01;
        public const byte CL_INPUT_MOD = 0x02;
        public const byte CL_OUTPUT_MOD = 0x03;
        public const byte CL_INP_OUT_MOD = 0x04;
        public const byte CL_SOUNDER = 0x05;
        public const byte CL_CALL_POINT = 0x06;

        public const byte GAS_DETECTOR = 0x0B;
        public const byte PSU_INTERFACE = 0x0C;
        public const byte EMERGENCY_LAMP = 0x0D;
        public const byte MIMIC = 0x0E;


        /// <summary>
        /// Pre-activation modes are 0 to 3, with 0 meaning none.
        /// </summary>
        public const byte NO_PREACTIVE = 0;
        public const byte PREACTIVE_GUARDED = 1;
        public const byte PREACTIVE_ALWAYS = 2;
        public const byte PREACTIVE_UNGUARDED = 3;

        public const byte OUTTYPE_GENERAL_PURPOSE = 0;
        public const byte OUTTYPE_ALARM = 1;
        public const byte OUTTYPE_FAULT = 2;
        public const byte OUTTYPE_EXTINGUISH = 3;
        public const byte OUTTYPE_COM_ALARM = 4;
        public const byte OUTTYPE_COM_FAULT = 5;

        /// <summary>
        /// Disable modes are 0 to 2, with 0 as the normal state.
        /// </summary>
        public const byte NORMAL_DISABLE = 0x00;
        public const byte OUT_TYPE_DISABLE = 0x01;
        public const byte OUT_TYPE_DISABLE_ONLY = 0x02;

        #endregion

        #region Img

        public const int AddressIMG = 0x060000; //393216
        public const byte MAX_NUM_IMG = 100;
        public const int IMG_HEADER_STRUCT_SIZE = 800;

        public const byte MAX_NUM_ONVIFCAM = 200;
        #endregion

        #region BACnet
        public const int MAX_ROW_MAP = 9192;
        public const int MAX_ROW_BACNET = 1000;
        public const int MAX_SNAPSHOT_ENTRY = 1000;



        public const int MAX_NUM_DAYLIGHT = 10;

        public const int MAX_LIFE_SAFETY_POINT = 1000;
        public const int MAX_LIFE_SAFETY_ZONE = 1000;
        public const int MAX_BINARY_OUTPUT = 1000;
        public const int MAX_BINARY_INPUT = 1000;

        #endregion

        #region PERIFERICHE
        public const byte MAX_NUM_CFG_TERM = 71;
        public const byte MAX_NUM_EXPANSION = 4;
        public const byte TERMSTRUCT_SIZE = 120;
        public const byte RELESTRUCT_SIZE = 60;
        /// <summary>
        /// Both totals are uint; the _NEW figure is 100000 larger.
        /// </summary>
        public const uint AllMemory_NEW = 700000;
        public const uint AllMemory = 600000;

        #endregion

        #region Jobs
        /// <summary>
        /// Job step states 0 to 4 form one set of values shared by all job steps.
        /// </summary>
        public const byte PASS_EXECUTE = 0;
        public const byte PASS_WAIT = 1;
        public const byte PASS_ERROR = 2;
        public const byte PASS_OK = 3;
        public const byte PASS_IDLE = 4;

        #endregion
       
        #region Comandi Aggiuntivi
        public const ushort READ_DEV_MEMORY = 100;
        public const ushort READ_DIRTY = 101;
        public const ushort READ_POWER = 102;
        public const ushort READ_ALARM_COUNTER = 103;
       

        #endregion

        #region Index Img
        public const byte INDEX_IMG_MULTIMODULE = 0x0E;
        #endregion

        #region Mimik

        public const byte MAX_NUM_LOOP_MIMIC = 64;
        public const byte MAX_NUM_MIMIC_INPUT = 5;
        public const byte MAX_NUM_MIMIC_OUTPUT = 32;

        #endregion

        #region Cloud

        public const byte CLOUD_EVENT = 32;
        public const byte CLOUD_SOFTWARE_DATA_NUM_BYTES = 200;
        public const byte CLOUD_TIME_ZONE_MAX_CHARS = 32;


        #endregion

        #region SOFTKEY OR FUNCTION
        /// <summary>
        /// Function 0x00 is the null function, so an all-zero function byte selects nothing; the
        /// defined functions run contiguously up to 0x09.
        /// </summary>
        public const byte MIMIC_FUNC_NULL                 = 0x00;
        public const byte MIMIC_FUNC_POINT_PRG            = 0x01;
        public const byte MIMIC_FUNC_EXECUTE_ACTION       = 0x02;
        public const byte MIMIC_FUNC_LEVEL2               = 0x03;
        public const byte MIMIC_FUNC_REARM                = 0x04;
        public const byte MIMIC_FUNC_SILENCE              = 0x05;
        public const byte MIMIC_FUNC_SILENCE_LOC_BUZZER   = 0x06;
        public const byte MIMIC_FUNC_SILENCE_BUZZER       = 0x07;
        public const byte MIMIC_FUNC_EVACUATE             = 0x08;
        public const byte MIMIC_FUNC_LAMP_TEST            = 0x09;

       #endregion

        /// <summary>
        /// 0x14 is 20 digits.
        /// </summary>
        public const byte LANG_PROT_CODE_DIGITS = 0x14;

        public const string DbVersion = "1.24";
        public const string Brand = "0";

        public const string MultisensorSplitting = "1";

        #region Bess
        public const byte BessType = 0x0E;
        public const byte BessMoreInfo = 0x04;
        public const byte MAX_NUM_BESS = 50;
        public const byte MAX_NUM_BES_TERMINALI = 10;
        public const int BESSMODULESTRUCT_SIZE =558;
        #endregion

        #region VERSIONAMENTO COMUNICAZIONE NP - PC
        /// <summary>
        /// Four sets of protocol version numbers, one per panel family. Max and Ultra share 12 for
        /// every map, while Cmpt and Micro both use 5 for PrgMap and Cmd and 6 for Struct and
        /// RtMap. The RtMap names for Cmpt and Micro are spelled RtMapVersio.
        /// </summary>
        public const ushort PrgMapVersionMax = 12;
        public const ushort StructVersionMax = 12;
        public const ushort CmdVersionMax = 12;
        public const ushort RtMapVersionMax = 12;

        public const ushort PrgMapVersionCmpt = 5;
        public const ushort StructVersionCmpt = 6;
        public const ushort CmdVersionCmpt = 5;
        public const ushort RtMapVersioCmpt = 6;

        public const ushort PrgMapVersionMicro = 5;
        public const ushort StructVersionMicro = 6;
        public const ushort CmdVersionMicro = 5;
        public const ushort RtMapVersioMicro = 6;

        public const ushort PrgMapVersionUltra = 12;
        public const ushort StructVersionUltra = 12;
        public const ushort CmdVersionUltra = 12;
        public const ushort RtMapVersionUltra = 12;

        #endregion

        #region Schema a due vie
        /// <summary>
        /// Path values run 0 to 5, and AUDIO_PATH_CONNECTIONS_NUM equals their count, 6. Adding a
        /// path means raising it so loops and arrays sized by it still cover every value.
        /// </summary>
        public const byte AUDIO_PATH_BACKUP_ONLY = 0;
        public const byte AUDIO_PATH_A = 1;
        public const byte AUDIO_PATH_B = 2;
        public const byte AUDIO_PATH_A_B = 3;
        public const byte AUDIO_PATH_LOOP = 4;
        public const byte AUDIO_PATH_UNCONNECTED = 5;
        public const byte AUDIO_PATH_CONNECTIONS_NUM = 6;
        #endregion

        #region Input/Output Mode

        /// <summary>
        /// Inputs and outputs share one numbering: input modes take 0–9 and output modes 10–16, so
        /// a mode byte alone tells which kind it is.
        /// </summary>
        public const byte MODE_INPUT_FIRE = 0;
        public const byte MODE_INPUT_GAS_CURRENT = 1;
        public const byte MODE_INPUT_SUPERVISION = 2;
        public const byte MODE_INPUT_MONITOR = 3;
        public const byte MODE_INPUT_GAS_RELE = 4;
        public const byte MODE_INPUT_DISABLE = 5; // no used
        public const byte MODE_INPUT_COMMAND = 6;
        public const byte MODE_INPUT_SILENT = 7;
        public const byte MODE_INPUT_TX_ALARM = 8;
        public const byte MODE_INPUT_TX_FAULT = 9;

        public const byte MODE_OUTPUT_GENERIC = 10;
        public const byte MODE_OUTPUT_ALARM = 11;
        public const byte MODE_OUTPUT_FAULT = 12;
        public const byte MODE_OUTPUT_EXTINGUISH = 13;
        public const byte MODE_OUTPUT_COM_ALARM = 14;
        public const byte MODE_OUTPUT_COM_FAULT = 15;
        public const byte MODE_OUTPUT_RESET = 16;


        #endregion


        public const byte MAX_NUM_RT_LIST = 200;

        #region LogList

        #region Evacuations
        /// <summary>
        /// Each log category spans UP_LIMIT (lowest code) to DOWN_LIMIT (highest code), inclusive.
        /// Evacuations take 0x00–0x09, ten codes, of which only the first two are named.
        /// </summary>
        public const byte LOG_ID_EVACUAZIONI_UP_LIMIT = 0x00;
        /// <summary>
        /// Events come in pairs: the event on an even code and its R_ counterpart on the next odd
        /// code, as 0x00 and 0x01 here.
        /// </summary>
        public const byte ID_EVT_EVACUATE_L2 = 0x00;
        public const byte ID_EVT_R_EVACUATE_L2 = 0x01;
        public const byte LOG_ID_EVACUAZIONI_DOWN_LIMIT = 0x09;
        #endregion

        #region WaterFlow
        /// <summary>
        /// Waterflow continues directly at 0x0A–0x13 with no named events yet.
        /// </summary>
        public const byte LOG_ID_WATERFLOW_UP_LIMIT = 0x0A;
        public const byte LOG_ID_WATERFLOW_DOWN_LIMIT = 0x13;
        #endregion

        #region Alarm
        /// <summary>
        /// The alarm range 0x14–0x1D has ten codes; six are named, leaving 0x1A–0x1D free.
        /// </summary>
        public const byte LOG_ID_ALARM_UP_LIMIT = 0x14;
        public const byte ID_EVT_ALARM = 0x14;
        public const byte ID_EVT_R_ALARM = 0x15;
        public const byte ID_EVT_SMOKE_ALARM = 0x16;
        public const byte ID_EVT_R_SMOKE_ALARM = 0x17;
        public const byte ID_EVT_HEAT_ALARM = 0x18;
        public const byte ID_EVT_R_HEAT_ALARM = 0x19;
        public const byte LOG_ID_ALARM_DOWN_LIMIT = 0x1D;
        #endregion

        #region Prealarm
        /// <summary>
        /// Prealarm mirrors the alarm layout ten codes higher, 0x1E–0x27, with the same three
        /// pairs.
        /// </summary>
        public const byte LOG_ID_PREALARM_UP_LIMIT = 0x1E;
        public const byte ID_EVT_PREALARM = 0x1E;
        public const byte ID_EVT_R_PREALARM = 0x1F;
        public const byte ID_EVT_SMOKE_PREALARM = 0x20;
        public const byte ID_EVT_R_SMOKE_PREALARM = 0x21;
        public const byte ID_EVT_HEAT_PREALARM = 0x22;
        public const byte ID_EVT_R_HEAT_PREALARM = 0x23;
        public const byte LOG_ID_PREALARM_DOWN_LIMIT = 0x27;
        #endregion

        #region EmergWarning
        public const byte LOG_ID_EW_UP_LIMIT = 0x28;
        public const byte ID_EVT_ALERT = 0x28;
        public const byte ID_EVT_R_ALERT = 0x29;
        public const byte LOG_ID_EW_DOWN_LIMIT = 0x31;
        #endregion

        #region Supervisory
        /// <summary>
        /// Supervisory holds 0x32–0x3B, with no named events yet.
        /// </summary>
        public const byte LOG_ID_SUPERVISORY_UP_LIMIT = 0x32;

        public const byte LOG_ID_SUPERVISORY_DOWN_LIMIT = 0x3B;
        #endregion

        #region Fault
        /// <summary>
        /// Fault is the largest range, 0x3C–0x8B, eighty codes. Named pairs reach 0x71, so 0x72 to
        /// 0x8B are free for new fault pairs.
        /// </summary>
        public const byte LOG_ID_FAULT_UP_LIMIT = 0x3C;
        public const byte ID_EVT_MISSING = 0x3C;
        public const byte ID_EVT_R_MISSING = 0x3D;
        public const byte ID_EVT_FAULT = 0x3E; 
        public const byte ID_EVT_R_FAULT = 0x3F; 

        public const byte ID_EVT_LOOP_SHORT_IN = 0x40;
        public const byte ID_EVT_R_LOOP_SHORT_IN = 0x41;
        public const byte ID_EVT_LOOP_SHORT_OUT = 0x42;
        public const byte ID_EVT_R_LOOP_SHORT_OUT = 0x43;
        public const byte ID_EVT_LOOP_OPEN = 0x44;
        public const byte ID_EVT_R_LOOP_OPEN = 0x45;
        public const byte ID_EVT_DOUBLE = 0x46;
        public const byte ID_EVT_R_DOUBLE = 0x47;
        public const byte ID_EVT_LOOP_SHORT = 0x48;
        public const byte ID_EVT_R_LOOP_SHORT = 0x49;

        public const byte ID_EVT_DIRTY = 0x4A;
        public const byte ID_EVT_R_DIRTY = 0x4B;
        public const byte ID_EVT_CUSTOMER = 0x4C;
        public const byte ID_EVT_R_CUSTOMER = 0x4D;
        public const byte ID_EVT_SHORT_INPUT = 0x4E;
        public const byte ID_EVT_R_SHORT_INPUT = 0x4F;

        public const byte ID_EVT_OPEN_INPUT = 0x50;
        public const byte ID_EVT_R_OPEN_INPUT = 0x51;
        public const byte ID_EVT_SHORT_OUTPUT = 0x52;
        public const byte ID_EVT_R_SHORT_OUTPUT = 0x53;
        public const byte ID_EVT_OPEN_OUTPUT = 0x54;
        public const byte ID_EVT_R_OPEN_OUTPUT = 0x55;
        public const byte ID_EVT_POWER = 0x56;
        public const byte ID_EVT_R_POWER = 0x57;
        public const byte ID_EVT_TAMPER = 0x58;
        public const byte ID_EVT_R_TAMPER = 0x59;
        public const byte ID_EVT_JAMMING = 0x5A;
        public const byte ID_EVT_R_JAMMING = 0x5B;
        public const byte ID_EVT_MAINTENANCE = 0x5C;
        public const byte ID_EVT_R_MAINTENANCE = 0x5D;
        public const byte ID_EVT_OVERHEAT = 0x5E;
        public const byte ID_EVT_R_OVERHEAT = 0x5F;
        public const byte ID_EVT_OVERLOAD = 0x60;
        public const byte ID_EVT_R_OVERLOAD = 0x61;
        public const byte ID_EVT_BATT_INEFFIC = 0x62;
        public const byte ID_EVT_R_BATT_INEFFIC = 0x63;
        public const byte ID_EVT_BATT_LOW = 0x64;
        public const byte ID_EVT_R_BATT_LOW = 0x65;
        public const byte ID_EVT_BATT_MISSING = 0x66;
        public const byte ID_EVT_R_BATT_MISSING = 0x67;
        public const byte ID_EVT_NTC_FAULT = 0x68;
        public const byte ID_EVT_R_NTC_FAULT = 0x69;
        public const byte ID_EVT_CHAMBER = 0x6A;
        public const byte ID_EVT_R_CHAMBER = 0x6B;
        public const byte ID_EVT_TOPOLOGY = 0x6C;
        public const byte ID_EVT_R_TOPOLOGY = 0x6D;
        public const byte ID_EVT_MAINS_FAULT = 0x6E;
        public const byte ID_EVT_R_MAINS_FAULT = 0x6F;
        public const byte ID_EVT_GND_FAULT = 0x70;
        public const byte ID_EVT_R_GND_FAULT = 0x71;
        public const byte LOG_ID_FAULT_DOWN_LIMIT = 0x8B;
        #endregion

        #region Monitor
        public const byte LOG_ID_MONITOR_UP_LIMIT = 0x8C;
        public const byte ID_EVT_MONITOR = 0x8C;
        public const byte ID_EVT_R_MONITOR = 0x8D;
        public const byte LOG_ID_MONITOR_DOWN_LIMIT = 0x95; 
        #endregion

        #region Disable
        /// <summary>
        /// The disable range has just two codes and both are used, so it has no room for another
        /// pair. Its restore code is named ID_EVT_DISABLE_RESET.
        /// </summary>
        public const byte LOG_ID_DISABLE_UP_LIMIT = 0x96;
        public const byte ID_EVT_DISABLE = 0x96;
        public const byte ID_EVT_DISABLE_RESET = 0x97;
        public const byte LOG_ID_DISABLE_DOWN_LIMIT = 0x97;
        #endregion

        #region Test
        public const byte LOG_ID_TEST_UP_LIMIT = 0x98;

        public const byte LOG_ID_TEST_DOWN_LIMIT = 0x99;
        #endregion

        #region Active
        /// <summary>
        /// Active uses a LOG_EVT_ prefix and fills its four codes 0x9A–0x9D entirely.
        /// </summary>
        public const byte LOG_ID_ACTIVE_UP_LIMIT = 0x9A;
        public const byte LOG_EVT_ACTIVE_IN = 0x9A;
        public const byte LOG_EVT_R_ACTIVE_IN = 0x9B;
        public const byte LOG_EVT_ACTIVE_OUT = 0x9C;
        public const byte LOG_EVT_R_ACTIVE_OUT = 0x9D;
        public const byte LOG_ID_ACTIVE_DOWN_LIMIT = 0x9D;
        #endregion

        #region Info
        /// <summary>
        /// Codes 0x9E to 0xE5 belong to no category. Info runs from 0xE6 up to 0xFF, the top of a
        /// byte, and is not paired: ID_EVT_REARM takes 0xE7 directly after ID_HW_RESET.
        /// </summary>
        public const byte LOG_ID_INFO_UP_LIMIT = 0xE6;
        public const byte ID_HW_RESET = 0xE6;
        public const byte ID_EVT_REARM = 0xE7;
        public const byte ID_EVT_DEBUG = 0xFF;
        public const byte LOG_ID_INFO_DOWN_LIMIT = 0xFF;
        #endregion
        #endregion

        #region Type

        /// <summary>
        /// Point types use 0 to 4, and the INTYPE values continue the same sequence at 5 to 7.
        /// </summary>
        public const byte ALARM_POINT = 0x00;
        public const byte MONITOR_POINT = 0x01;
        public const byte SUPERVISORY_POINT = 0x02;
        public const byte SILENT_POINT = 0x03;
        public const byte GAS_POINT = 0x04;



        public const byte INTYPE_TX_ALARM = 0x5;
        public const byte INTYPE_TX_FAULT = 0x6;
        public const byte INTYPE_HUSH_BUTTON = 0x7;

        #endregion

       


        #region LAN
        

        /// <summary>
        /// The only instance member among these declarations, so each AnchiseGeneral object carries
        /// its own LAN programming data, while all the constants are shared.
        /// </summary>
        public T_LanPrg LanPrg;

        /// <summary>
        /// Contact and telephone limits: 32 contacts, 15 numbers, each of up to 20 digits.
        /// </summary>
        public const int MAX_NUM_CONTACTS = 32;
        public const int N_NUM_TEL = 15;
        public const int N_CIFRE_TEL = 20;
        #endregion

        #region MODEM

        public const int MAX_NUM_CMD_SMS = 10;

        public const int IP_ADDRESS_MAX_CHAR = 100;
        public const int APN_MAX_CHAR = 30;
        public const int USER_MAX_CHAR = 30;
        public const int PWD_MAX_CHAR = 30;
        public const int PORT_MAX_CHAR = 6;
        public const int URL_MAX_CHAR = 100;
        public const int GREETING_MAX_CHAR = 30;
        public const int NAME_MAX_CHAR = 16;

        /// <summary>
        /// 60 × 3 + 40 gives 220 characters.
        /// </summary>
        public const int URLS_CLOUD_MAX_CHAR = 60 * 3 + 40;


        #region Modem Bits

        #region Pos1
        // |x|x|o|p|p|p|p|p|
        public const int BitCheckPSTN = 0x00;
        public const int BitCheckGSM = 0x01;
        public const int BitCallAllDigital = 0x02;
        public const int BitCallAllVocal = 0x03;
        public const int BitVoiceAfterDial = 0x04;
        public const int BitConfirmWithKey = 0x05;
        public const int BitCheckToneOnDial = 0x06;
        /// <summary>
        /// Pos1 uses bit values 0 to 7. The Pos2, Pos3 and Pos4 bits continue the count at 8, 9 and
        /// 10 rather than restarting at 0.
        /// </summary>
        public const int BitPulseDial = 0x07;
        #endregion

        #region Pos2
        // |x|x|x|x|x|x|x|o|
        public const int BitNoSIAStrings = 0x08;
        #endregion

        #region Pos3
        // |x|x|x|x|x|x|x|o|
        public const int BitInvertiCID = 0x09;
        #endregion

        #region Pos4
        // |x|x|x|x|x|x|x|o|
        public const int BitJammingEnabled = 0x0A;
        #endregion

        #region ContactCfg
        // |a|a|a|o|p|p|p|p|
        public const int BitUseCmd = 0x00;
        /// <summary>
        /// ContactCfg bit values restart at 0, BitUseCmd, and run to 3, separately from the modem
        /// bit count above.
        /// </summary>
        public const int BitReqModeSms = 0x01;
        public const int BitRepModeSms = 0x02;
        public const int BitEnabled = 0x03;
        #endregion

        #endregion

        #endregion

        #region user

        /// <summary>
        /// Code levels run 0 to 4, with NO_CODE at 0 below every real level.
        /// </summary>
        public const byte NO_CODE = 0;
        public const byte USER_CODE_LEVEL = 1;
        public const byte SUPERUSER_CODE_LEVEL = 2;
        public const byte MAINTENANCE_CODE_LEVEL = 3;
        public const byte INSTALLER_CODE_LEVEL = 4;

        /// <summary>
        /// The PIN limit is five characters.
        /// </summary>
        public const byte MAX_LENGTH_PIN = 5;
        #endregion


        /// <summary>
        /// Application.StartupPath has no trailing separator, which is why the relative part begins
        /// with a backslash. The database is expected under the Data subfolder of the executable's
        /// directory.
        /// </summary>
        public static string PathDataDB()
        {
            return System.Windows.Forms.Application.StartupPath + @"\Data\DB.mdb";
        }

        /// <summary>
        /// Returns the executable's folder unchanged; the INI lookups below build their file path
        /// on it.
        /// </summary>
        public static string PathData()
        {
            return System.Windows.Forms.Application.StartupPath;
        }


        /// <summary>
        /// Every call constructs a new IniFile and reads again, so edits to API_URL.ini take effect
        /// without a restart, at the cost of a file read each time.
        /// </summary>
        public static string Url_Test_Cloud()
        {
            IniFile myinifile = new IniFile(PathData() + @"\API_URL.ini");

            // Reads key url from section PATH1 and passes the stored text through DecryptString,
            // so the INI must hold the form that DecryptString accepts.
            return DecryptString(myinifile.IniReadValue("PATH1", "url"));


        }

        /// <summary>
        /// Same lookup as Url_Test_Cloud, from section PATH2.
        /// </summary>
        public static string Url_Login_Cloud()
        {
            IniFile myinifile = new IniFile(PathData() + @"\API_URL.ini");

            return DecryptString(myinifile.IniReadValue("PATH2", "url"));


        }

        /// <summary>
        /// Same lookup as Url_Test_Cloud, from section PATH3.
        /// </summary>
        public static string Url_Direct_Cloud()
        {
            IniFile myinifile = new IniFile(PathData() + @"\API_URL.ini");

            return DecryptString(myinifile.IniReadValue("PATH3", "url"));


        }
    }
}
