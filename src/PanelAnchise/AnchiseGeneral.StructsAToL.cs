/*
 * Declares passive data structures that mirror panel, module and network configuration records,
 * with no methods, constructors or shared state of their own. Larger records are built by nesting
 * smaller ones by value, such as board, line, flag and service records inside module and cluster
 * records, so a whole configuration tree can sit in one struct variable. Assigning or passing any
 * of these structs copies its value fields, but array, List and string fields are references, so
 * the copy and the original still share the same arrays and lists. In a default instance every
 * array, List and string field is null and every number is zero, so code has to allocate the
 * arrays before writing into them. A few Label fields carry MarshalAs attributes, and those
 * attributes only shape the unmanaged form produced by interop marshalling; managed code sees an
 * ordinary string.
 */
using MetroFramework.Controls;
using Microsoft.CSharp;
using Microsoft.Win32;
using NLog;
using onvif.services;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Media;
using System.Drawing;
using System.Runtime.CompilerServices;
using Ionic.Zip;
using Ionic.Zlib;
using NAudio;
using NAudio.Codecs;
using NAudio.Dsp;
using NAudio.Wave;


namespace PanelAnchise
{
    public partial class AnchiseGeneral
    {
        #region structs
        /// <summary>
        /// The byte backing means a value of this enum converts to and from a single byte by a
        /// plain cast. A byte with no named member, such as 7, still casts without error, so a
        /// switch over this enum needs a default branch.
        /// </summary>
        public enum T_AutenticationMode : byte
        {
            /// <summary>
            /// Zero is also default(T_AutenticationMode), so a field of this type that was never
            /// set reads back as NO_AUTH.
            /// </summary>
            NO_AUTH = 0,
            AUTO = 1,
            PLAIN = 2,
            LOGIN = 3
        }

        /// <summary>
        /// A copy of this struct gets its own Level and Priority and its own AuxInputFlags, but it
        /// shares the ZoneMask array with the original, so writing into one mask byte changes both.
        /// </summary>
        public struct T_AuxInput
        {
            /// <summary>
            /// The declaration fixes no length. The array is null in a default instance, so it has
            /// to be allocated with the zone-byte count the existing comment names before any index
            /// is used.
            /// </summary>
            public byte[] ZoneMask;		/* 1 byte*uint8_t[MAX_ZONE_BYTE]*/
            public T_AuxInputFlags AuxInputFlags;
            public byte Level;		/* 1 byte*/
            public byte Priority;		/* 1 byte*/
        }

        /// <summary>
        /// Each option takes a whole byte rather than a packed bit, so setting one option never
        /// touches the other.
        /// </summary>
        public struct T_AuxInputFlags
        {
            public byte NormallyClosed;
            public byte LevelTriggered;
        }

        /// <summary>
        /// T_Bacnet_bi, T_Bacnet_bo and T_Bacnet_lsp declare the same five fields in the same
        /// order, but they are distinct types. Moving a value from one to another has to be done
        /// field by field.
        /// </summary>
        public struct T_Bacnet_bi
        {
            /// <summary>
            /// Being UInt16, index spans 0 to 65535. Casting a larger int counter into it wraps in
            /// the default unchecked context, so 65536 stores as 0.
            /// </summary>
            public UInt16 index;
            public byte Type;
            public byte Counter;
            public byte Panel;
            public string Label;
        }

        public struct T_Bacnet_bo
        {
            public UInt16 index;
            public byte Type;
            public byte Counter;
            public byte Panel;
            public string Label;
        }

        public struct T_Bacnet_lsp
        {
            public UInt16 index;
            public byte Type;
            public byte Counter;
            public byte Panel;
            public string Label;
        }

        /// <summary>
        /// Unlike the other BACnet records, this one carries a UInt16 Zona in place of the Type and
        /// Counter bytes.
        /// </summary>
        public struct T_Bacnet_lsz
        {
            public UInt16 index;
            public UInt16 Zona;
            public byte Panel;
            public string Label;
        }
        /// <summary>
        /// LinePrg is null until allocated. Its length is whatever the allocating code chooses,
        /// since the struct fixes no count.
        /// </summary>
        public struct T_BessPrg
        {
            public byte IsPresent;
            public string Label;
            public T_CommonLinePrg[] LinePrg;
            public T_PanelOnly PanelOnly;
        }
        /// <summary>
        /// T_ExtinguishModulePrg, T_HornetPrg, the IFAM module records, T_InimEvacPrg, T_LanPrg and
        /// T_LedModulePrg all embed this struct by value. Each of them therefore carries its own
        /// independent copy of serial number, slot and position.
        /// </summary>
        public struct T_BoardCfg
        {
            /// <summary>
            /// A 32-bit unsigned value, 0 to 4294967295, so the serial number cannot be negative.
            /// </summary>
            public uint SerialNumber;
            public byte SLot;
            public byte Position;
            public T_BoardCfg_Flags BoardCfg_Flags;
        }

        public struct T_BoardCfg_Flags
        {
            public byte Enrolled;
        }

        /// <summary>
        /// The routing limits come in From/To pairs with matching types: UInt16 for zones and byte
        /// for events and points. The struct itself does nothing to keep a From value at or below
        /// its To value.
        /// </summary>
        public struct T_BodyActionPrg
        {
            public UInt16 FromZone;
            public UInt16 ToZone;
            public byte FromEvent;
            public byte ToEvent;
            public byte FromPoint;
            public byte ToPoint;
            public byte Block;
            public byte Cluster;
            public byte Panel;
            /// <summary>
            /// This is a reference field, so copies of a T_BodyActionPrg, including the one
            /// embedded in T_LanActionPrg, share the same CodiceEvento bytes.
            /// </summary>
            public byte[] CodiceEvento;
            public byte Flags;
        }

        /// <summary>
        /// Three independent byte flags. Each one is read and written on its own, with no packing.
        /// </summary>
        public struct T_Buzzer_MIMIC
        {
            public byte BeepInAlarm;
            public byte BeepInFault;
            public byte BeepNewLedOn;
        }

        public struct T_ByBit
        {
            public byte SigForStdby;
            public byte SigForEW;
            public byte SigForPreal;
            public byte SigForAll;
        }

        /// <summary>
        /// Smoke and heat sensitivity plus Mode, each limited to 0 to 255 by the byte type.
        /// </summary>
        public struct T_ByBitSensitivity
        {
            public byte SmokeSensitivity;
            public byte HeatSensitivity;
            public byte Mode;
        }

        /// <summary>
        /// Both members are nested structs, so assigning a T_CCCOm copies the whole local and
        /// service configuration. The arrays inside them, such as LocalSmartLevel and Service, stay
        /// shared with the original.
        /// </summary>
        public struct T_CCCOm
        {
            public T_CCOMLocalPrg CCOMLocalPrg;
            public T_ComServices ComServices;
        }

        /// <summary>
        /// Presence and Dummy sit ahead of the nested records. LocalSmartLevel is null in a default
        /// instance and has no fixed length.
        /// </summary>
        public struct T_CCOMLocalPrg
        {
            public byte Presence;
            public byte Dummy;
            public T_LocalEvacPrg LocalEvacPrg;
            public T_LocalSmart485InPrg LocalSmart485InPrg;
            public T_LocalSmartLevel[] LocalSmartLevel;
        }

        /// <summary>
        /// All three fields are strings, and each is null in a default instance. Code that formats
        /// or compares them has to allow for null.
        /// </summary>
        public struct T_CONTCATID_CODE
        {
            public string CODE;
            public string LABEL;
            public string INFO;
        }

        /// <summary>
        /// Modules is an array that must be allocated before use. Flags and MultiPacketCommand are
        /// embedded by value.
        /// </summary>
        public struct T_CanStatus
        {
            public T_Modules[] Modules;
            public T_CanStatus_Flags Flags;
            public T_MultiPacketCommand MultiPacketCommand;
        }

        public struct T_CanStatus_Flags
        {
            public byte Changed;
        }

        /// <summary>
        /// Sequential layout places the three byte fields in declaration order when marshalled.
        /// With byte alignment and nothing between them, Marshal.SizeOf reports 3 bytes. C# already
        /// gives structs sequential layout by default, so the attribute spells this out rather than
        /// changing it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct T_CloudFlags
        {
            public byte IFMLanEnabled;
            public byte IFMDialEnabled;
            public byte GetTime;
        }

        /// <summary>
        /// With the same sequential rule, the five byte fields marshal to 5 bytes, ordered from
        /// Enrolled to BackupPorts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct T_CloudFlagsCOMPACT
        {
            public byte Enrolled;
            public byte Ethernet;
            public byte SIM;
            public byte GetTime;
            public byte BackupPorts;
        }
        /// <summary>
        /// The three arrays have no declared length and are null until allocated. KeepAliveTimeout
        /// is a byte, so it tops out at 255, while FaultSocketTimeout as a ushort reaches 65535.
        /// </summary>
        public struct T_CloudParametersPrg
        {
            public byte[] EvtToCloud;
            public byte[] SoftwareData;
            public byte[] TimeZone;
            public ushort FaultSocketTimeout;
            public byte KeepAliveTimeout;
            public T_CloudFlags Flags;
        }

        /// <summary>
        /// This differs from T_CloudParametersPrg in field order, in its Flags type, in
        /// FailureDelay taking the place of FaultSocketTimeout, and in the added AES_Key, TimeArea
        /// and TimeRegion. The two cannot be assigned to each other.
        /// </summary>
        public struct T_CloudParametersPrgCOMPACT
        {
            public byte[] AES_Key;
            public ushort FailureDelay;
            public byte KeepAliveTimeout;
            public T_CloudFlagsCOMPACT Flags;
            public byte[] EvtToCloud;
            public byte[] SoftwareData;
            public byte[] TimeZone;
            public byte TimeArea;                 /* Per lat e long vedi timezone.c*/
            public byte TimeRegion;
        }

        public struct T_ClusterPrg
        {
            /// <summary>
            /// ByValTStr with SizeConst 21 makes the marshalled label an inline 21-character buffer
            /// that includes the terminating null, which leaves room for 20 visible characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string Label;
            /// <summary>
            /// Unlike the UInt32 IP fields elsewhere, this one is a signed Int32. Moving a UInt32
            /// address into it needs an unchecked cast, which turns 3221225472 into -1073741824
            /// while keeping the same bits.
            /// </summary>
            public Int32 IP;
            public UInt16 Port;
            /// <summary>
            /// Panels is a byte array shared by copies and null until allocated.
            /// </summary>
            public byte[] Panels;
            public T_RepeaterOf RepeaterOf;
            public byte IndexOfStruttura;
        }

        /// <summary>
        /// Same 21-character marshalled label as T_ClusterPrg. Digit is a separate byte array, and
        /// Level is a byte.
        /// </summary>
        public struct T_Code
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string Label;
            public byte[] Digit;
            public byte Level;
        }
        /// <summary>
        /// Codes are held two levels deep, T_CodeList to T_CodeOfCode[] to T_Code[]. Each inner
        /// Codici array is allocated on its own and can differ in length from the others.
        /// </summary>
        public struct T_CodeList
        {
            public T_CodeOfCode[] CodeOfCode;
        }

        public struct T_CodeOfCode
        {
            public T_Code[] Codici;
        }

        /// <summary>
        /// Embeds one record per communication service by value. Only Service is an array and
        /// therefore shared between copies.
        /// </summary>
        public struct T_ComServices
        {
            public byte[] Service;
            public T_EvacPrg EvacPrg;
            public T_Espa444Prg Espa444;
            public T_WWO_Prg WWO_Prg;
            public T_LogService_Prg LogService_Prg;
            public T_Smart485InPrg Smart485InPrg;
            public T_SmartLevelPrg SmartLevelPrg;
            public T_EthernetPrg EthernetPrg;
        }

        /// <summary>
        /// Four channel bytes with no packing, one per channel kind named by the fields.
        /// </summary>
        public struct T_CommChannels
        {
            public byte IP;
            public byte GPRS;
            public byte GSM;
            public byte PSTN;
        }
        /// <summary>
        /// Carries the core line fields of T_CommonLinePrg but has no Type, Zona, OutputType, EW
        /// sensitivities or padding bytes, and uses T_Common_Micro_Flags. Converting between the
        /// two has to be done field by field.
        /// </summary>
        public struct T_CommonLineMicroPrg
        {
            /// <summary>
            /// SizeConst 20 gives a 20-character inline buffer including the terminator, one
            /// character shorter than the labels in T_ClusterPrg and T_Code.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public byte Mode;
            public UInt16 InputGroups;
            public UInt16 OutputGroup;
            public UInt16 OnActionID;
            public UInt16 OffActionID;
            public T_Output Output;
            public T_Common_Micro_Flags Flags;
            public UInt16 Endurance;
            public UInt16 Delay;
            public byte FilterTime;
            public byte Verification_OFF_Time;
            public UInt16 Verification_Check_time;
            public UInt16 AssociatedAudioZone;
        }

        public struct T_CommonLinePrg
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public byte Type;
            /// <summary>
            /// padding1 and padding2 are real fields. In sequential layout, removing or moving
            /// either of them shifts the offset of every field that follows.
            /// </summary>
            public byte padding1;           /* padding a 32 bit interni alla struttura per andare a 8*/
            public UInt16 Zona;
            public byte Mode;
            public UInt16 InputGroups;
            public UInt16 OutputGroup;
            public UInt16 OnActionID;
            public UInt16 OffActionID;
            public T_Output Output;
            public byte OutputType;
            public T_Common_Flags Flags;
            public byte EWSensitivity;
            public byte EW2Sensitivity;
            public byte padding2;
            public UInt16 Endurance;
            public UInt16 Delay;
            public byte FilterTime;
            public byte Verification_OFF_Time;
            public UInt16 Verification_Check_time;
            public UInt16 AssociatedAudioZone;
        }

        /// <summary>
        /// Every flag is a separate byte, so a T_Common_Flags value holds its options as individual
        /// fields rather than as one bit mask.
        /// </summary>
        public struct T_Common_Flags
        {
            public byte PreactiveMode;
            public byte OutDisableMode;
            public byte Enrolled;
            public byte Unlatching;
            public byte EvaluateAlert;
            public byte UndisabledByZone;
            public byte MoreInfo;
            public byte Tacitabile;
            public byte LogOutActivation;
            public byte IsMultiModule;
            public byte PostResetFiltered;
            public byte Filtered;
            public byte UseVerify;
            public byte NoSupervision;
            public byte OutIgnoreReset;
            public byte Inverted;
            public byte OutNoSupervision;
            public byte NewByte;
            public byte OutputLatched;
            public byte LowVolume;
            public byte LowLight;
            public byte IndicateSilenced; /* 663020 */
            public byte NotSynchronized; /*663022: 1 = NOT_SYNCHRONIZED_OUTPUTS*/
            public byte AlertToSupervise; 	/* #263: alert output with open mode If one breaks at least one panel enables it  */
            public byte NonFireFault; /* FlameFault=1 : tutti gli errori non di fuoco, Analoghi in tutte le loops: se FF = 1 ---> assegnare Tot Id Fault used to latch the fault on the analogical output */
        }
        /// <summary>
        /// A smaller flag set than T_Common_Flags with NoPullup added. The two flag types are not
        /// interchangeable.
        /// </summary>
        public struct T_Common_Micro_Flags
        {
            public byte PreactiveMode;
            public byte OutDisableMode;
            public byte Unlatching;
            public byte EvaluateAlert;
            public byte Tacitabile;
            public byte LogOutActivation;
            public byte PostResetFiltered;
            public byte Filtered;
            public byte UseVerify;
            public byte NoSupervision;
            public byte Inverted;
            public byte OutputLatched;
            public byte AlertToSupervise; 	/* #263: alert output with open mode If one breaks at least one panel enables it */
            public byte NoPullup;			/*#663445*/
        }

        public struct T_ComposedMexPanelPrg
        {
            public string Label;
            public byte Priority;
        }
        /// <summary>
        /// T_Contact and T_Contact4G share most fields, but only this one has SIA_Mode and IP, and
        /// the two use different Opzioni types.
        /// </summary>
        public struct T_Contact
        {
            public string Label;
            public UInt16 SupervisionTime;
            /// <summary>
            /// CodCliente, Numero and Key are arrays with no declared length. All three are null in
            /// a default instance and are shared with any copy of the struct.
            /// </summary>
            public byte[] CodCliente;
            public byte Tipo;
            public byte[] Numero;
            //dimensione stessa di numero, messaggi per risposto e messaggi per contatto predefiniti, da codificare inserendoli nella lista dei codici verificati, in fondo la struttura E: attenzione puo avere una 
            //lunghezza variabile sui 4 +1 sui nuovi centrali; se la variabile è vuota si ceca in quella di sistema Sia_logo 121â€¦.
            public byte ActionOnRecognized;
            public T_NumtelOpt Opzioni;
            public byte SIA_Mode;
            /// <summary>
            /// A 32-bit unsigned field with no byte-order marker. The order of the four address
            /// bytes is decided wherever this value is filled or read.
            /// </summary>
            public UInt32 IP; //vecchia porta imm chiusa 0xb, aggiunto nuovo messaggio
            public UInt16 Port;
            public byte Encryption;
            public byte[] Key; //Linea 3 e linea 4
            public byte SIAFlags;
        }

        /// <summary>
        /// Port, Encryption, Key and SIAFlags follow the same pattern as in T_Contact, but there is
        /// no IP field, so a T_Contact IP is dropped when converting.
        /// </summary>
        public struct T_Contact4G
        {
            public string Label;
            public UInt16 SupervisionTime;
            public byte[] CodCliente;
            public byte Tipo;
            public byte[] Numero;
            //dimensione stessa di numero, messaggi per risposto e messaggi per contatto predefiniti, da codificare inserendoli nella lista dei codici verificati, in fondo la struttura E: attenzione puo avere una 
            //lunghezza variabile sui 4 +1 sui nuovi centrali; se la variabile è vuota si ceca in quella di sistema Sia_logo 121â€¦.
            public byte ActionOnRecognized;
            public T_NumtelOpt_Contact4G Opzioni;
            public UInt16 Port;
            public byte Encryption;
            public byte[] Key; //Linea 3 e linea 4
            public byte SIAFlags;
        }
        /// <summary>
        /// Four status bytes, each set and cleared on its own.
        /// </summary>
        public struct T_Control
        {
            public byte Restored;
            public byte Acked;
            public byte Empty;
            public byte Sequence;
        }
        /// <summary>
        /// isPresente and WriteProgram are bool rather than byte, unlike the flag bytes in most of
        /// the other records.
        /// </summary>
        public struct T_CpuBck
        {
            public bool isPresente;
            public byte Cabinet;
            public byte Slot;
            public bool WriteProgram;
            public AnchiseSerialTcpSetting CanaleBck;
        }
        public struct T_CreditCheck
        {
            public byte Flags;
            public byte[] NumMessRichiesta;
            public byte[] NumRisposta;
            public byte[] MessRisposta;
        }

        /// <summary>
        /// Nothing in the struct keeps MinValue at or below MaxValue, so any such check has to
        /// happen where the values are assigned.
        /// </summary>
        public struct T_Current
        {
            public UInt16 MaxValue;
            public UInt16 MinValue;
            public byte Unit;
        }
        /// <summary>
        /// Adding two UInt16 fields in C# yields an int, so xPos + xSize with 60000 and 10000 gives
        /// 70000. Storing that result back into a UInt16 needs a cast, which wraps it to 4464.
        /// </summary>
        public struct T_CustomBitmapPrg
        {
            public UInt16 xPos;
            public UInt16 yPos;
            public UInt16 xSize;
            public UInt16 ySize;
            public UInt16 BmsPanel;
            public UInt16 BmsRegister;
            public UInt16 Mask;
            public byte IdBmpSet;
            public byte IdBmpUnset;
            public T_FlagsBMP Flags;
            public bool isPresente;
        }
        /// <summary>
        /// Position and size use the same UInt16 fields as T_CustomBitmapPrg. Flags is the two-byte
        /// T_Flags record.
        /// </summary>
        public struct T_CustomButtonPrg
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public UInt16 ActionId;
            public UInt16 xPos;
            public UInt16 yPos;
            public UInt16 xSize;
            public UInt16 ySize;
            public UInt16 BitMapNumber;
            public T_Flags Flags;
            public bool isPresente;
        }

        /// <summary>
        /// Buttons, bitmaps and labels are three separate arrays with independent lengths, all null
        /// until allocated.
        /// </summary>
        public struct T_CustomDisplay
        {
            public T_CustomButtonPrg[] Button;
            public T_CustomBitmapPrg[] Bitmap;
            public T_CustomLabelPrg[] Label;
        }

        /// <summary>
        /// Color is a full 32-bit value. How its bytes split into channels is decided wherever it
        /// is set or read.
        /// </summary>
        public struct T_CustomLabelPrg
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public UInt16 xPos;
            public UInt16 yPos;
            public UInt32 Color;
            public T_Stile Stile;
            public bool isPresente;
        }

        /// <summary>
        /// Seven separate day bytes rather than an array, so selecting a day by number needs an
        /// explicit mapping to the fields.
        /// </summary>
        public struct T_DayOfWeekFest
        {
            public byte Domenica;
            public byte Lunedi;
            public byte Martedi;
            public byte Mercoledi;
            public byte Giovedi;
            public byte Venerdi;
            public byte Sabato;
        }

        /// <summary>
        /// Eleven byte fields: the seven day bytes, then Festivi, NoFestivo, a padding byte and
        /// Enabled. The padding keeps Enabled at its position in sequential layout.
        /// </summary>
        public struct T_DayOfWeekTimer
        {
            public byte Domenica;
            public byte Lunedi;
            public byte Martedi;
            public byte Mercoledi;
            public byte Giovedi;
            public byte Venerdi;
            public byte Sabato;
            public byte Festivi;
            public byte NoFestivo;
            public byte padding;
            public byte Enabled;
        }

        /// <summary>
        /// Offset is a signed Int16, so it can hold negative values down to -32768, while DateTime
        /// is an unsigned 32-bit number rather than a System.DateTime.
        /// </summary>
        public struct T_DaylightSavingItem
        {
            public UInt32 DateTime;
            public Int16 Offset;
        }
        /// <summary>
        /// domain, user and pass are raw byte arrays rather than strings, so the text encoding and
        /// any terminator are set by the code that fills them.
        /// </summary>
        public struct T_DdnsServiceCfg
        {
            public uint refresh; /* minutes */

            public byte[] domain; /* valid domain string */
            public byte[] user;
            public byte[] pass;

            public ddns_proto_t proto;
        }

        public struct T_DeviceInfoBackup
        {
            public T_Lamp[] Lamp;
        }

        /// <summary>
        /// Each of Low, Mid and High has a Bck counterpart, giving six independent bytes.
        /// </summary>
        public struct T_Equalizer
        {
            public byte Low;
            public byte Mid;
            public byte High;
            public byte BckLow;
            public byte BckMid;
            public byte BckHigh;
        };
        public struct T_EquationPrg
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            /// <summary>
            /// EquationItem is null in a default instance. Its length is set by the allocating
            /// code.
            /// </summary>
            public t_equation_item[] EquationItem;
            public UInt16 InputGroups;
            public UInt16 OnActionId;
            public UInt16 OffActionId;
            public UInt16 ValidationTime;
            public UInt16 SustainTime;
            public byte StatusToGroup;
        }

        /// <summary>
        /// The addresses are strings, while Port and BitRate are single bytes, and Future is a
        /// UInt16 that this struct leaves unused.
        /// </summary>
        public struct T_Espa444Prg
        {
            public string MyAddress;
            public string PagerAddress;
            public byte Port;
            public byte BitRate;
            public T_FlagESPA Flag;
            public T_OptionsESPA Option;
            public UInt16 Future;
        }

        /// <summary>
        /// The first eight fields match T_LanConfig in type and order, though netmask there is
        /// named subnet_mask. Values can be copied across field by field.
        /// </summary>
        public struct T_EthernetPrg
        {
            public UInt32 Old_ip;
            public UInt32 ip;
            public UInt32 netmask;
            public UInt32 gateway;
            public UInt32 dns;
            public UInt16 com_port;
            public UInt16 web_port;
            public UInt16 ssl_port;
        }

        public struct T_EvacAddress
        {
            public UInt32 IP;
            public byte Rack;
            public byte[] Dummy;
        }

        /// <summary>
        /// Mixes nested records, arrays and single bytes. Every array here, including the
        /// two-dimensional ComposedMsg, must be allocated before use and is shared by copies.
        /// </summary>
        public struct T_EvacBoardParams
        {
            public T_NetworkPrg NetworkPrg;
            public T_PredefEq PredefEq;
            public T_InputPrg[] InputPrg;
            public T_AuxInput[] AuxInput;
            public byte MonitorVolume;  /* padding x alm e pal path della struct successiva*/
            public byte EmergencyPriority;
            public T_SourcePrg[] SourcePrg;
            public T_AudioServer AudioServer;
            /// <summary>
            /// This is a rectangular array, so every row has the same length. The dimensions come
            /// from GetLength(0) and GetLength(1), not from Length, which returns the total element
            /// count.
            /// </summary>
            public byte[,] ComposedMsg;
            public byte[] MixerAudioZoneSD;
            public byte[] MixerAudioZoneFLASH;
            public byte[] MixerAudioZoneComp;
            public byte MixerIDsource;
            public byte MixerSetReset;
        }

        public struct T_EvacFlags
        {
            public byte ByByte;
            public byte Silenceble;   /* bypasabilita audio playback*/
            public byte Delay;
        }
        public struct T_EvacPrg
        {
            public T_EvacAddress Address;
            public UInt16 Port;
            public byte Type;
            public byte ZoneNumber;
        }
        public struct T_EvacZonePrg
        {
            public UInt16 EvacGroups;
            public T_MessagesEvac Message;
            public T_EvacFlags Flag;
        }

        /// <summary>
        /// Three level bytes and a UInt16 InputGroups. Nothing in the struct links their values to
        /// each other.
        /// </summary>
        public struct T_EvacuateMode
        {
            public byte Mode;
            public byte MinimLevelToBypass;		    /* padding 8 bit: minimo di superamento per poter bypassare*/
            public byte MinimLevelToActivate;	/* evacuate it is active even if prealarm has been passed*/
            public byte MinLevelToManage;
            public byte RearmEventManaged; /*#563947*/
            public UInt16 InputGroups;
        }

        /// <summary>
        /// Counters and LastPtr are separate arrays that, by their comments, are both sized per
        /// event page. Resizing one without the other breaks any code that indexes both with the
        /// same page number.
        /// </summary>
        public struct T_EventLogger
        {
            //Ttotal: sum of all counters, updated
            public T_LogElement[] Elements;
            public ushort[] Counters; /*number of elements per page EVENT_PAGES*/
            public UInt16[] LastPtr;  /* EVENT_PAGES*/
            public T_flags_logger Flags;
            public UInt16 LastEvent;
            public UInt16 FirstEvent;
            /// <summary>
            /// These three markers are int while LastEvent and FirstEvent are UInt16. Comparing the
            /// two kinds promotes both to int, so no cast is needed for the comparison itself.
            /// </summary>
            public int LastEventBroadcasted;
            public int LastEventPrinted;
            public int LastEventForTrigger; /*#966231*/
        }

        /// <summary>
        /// Field for field the same as T_EventLogger except that Elements holds T_LogElementIAS.
        /// Code written for one logger type has to be duplicated or made generic to serve the
        /// other.
        /// </summary>
        public struct T_EventLoggerIAS
        {
            //Ttotal: sum of all counters, updated
            public T_LogElementIAS[] Elements;
            public ushort[] Counters; /*number of elements per page EVENT_PAGES*/
            public UInt16[] LastPtr;  /* EVENT_PAGES*/
            public T_flags_logger Flags;
            public UInt16 LastEvent;
            public UInt16 FirstEvent;
            public int LastEventBroadcasted;
            public int LastEventPrinted;
            public int LastEventForTrigger; /*#966231*/
        }

        public struct T_ExpansionPrg
        {
            public byte Type;
        }

        /// <summary>
        /// Unlike T_ExtinguishModulePrg, this has no BoardCfg or Label, and uses
        /// T_ModuleOnlyCompact instead of T_ModuleOnly.
        /// </summary>
        public struct T_ExtinguishCompactPrg
        {
            public T_PanelOnly PanelOnly;
            public T_PanelModule PanelModule;
            public T_ModuleOnlyCompact ModuleOnly;
        }
        public struct T_ExtinguishModulePrg
        {
            public T_BoardCfg BoardCfg;
            public string Label;
            /// <summary>
            /// The qualified name refers to the same nested type that the unqualified T_PanelOnly
            /// resolves to inside this class.
            /// </summary>
            public AnchiseGeneral.T_PanelOnly PanelOnly;
            public T_PanelModule PanelModule;
            public T_ModuleOnly ModuleOnly;
        }
        public struct T_ExtraPrg
        {
            public byte DefaultButtonPos;
            public byte PPT;
            public byte FirePanelSynchro;
            public byte SDCard;
            public byte ChangeRemotely;
        }
        public struct T_FFTBoardParams
        {
            public T_RiserPrg[] RiserPrg;
        }
        public struct T_FPMnull
        {
            public bool presente;
            public byte Slot;
        }
        /// <summary>
        /// Both temperatures are unsigned bytes, so negative values cannot be represented.
        /// </summary>
        public struct T_Fan
        {
            public byte ActivationTemperature;  /*#368859*/
            public byte RestoreTemperature;
        }
        /// <summary>
        /// The byte fields accept up to 255. Keeping hours and minutes within clock ranges is left
        /// to whatever assigns them.
        /// </summary>
        public struct T_FasciaOraria
        {
            public byte OraStart;
            public byte MinStart;
            public byte OraStop;
            public byte MinStop;
        }
        public struct T_FestivePrg
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public byte Day;
            public byte Month;
            /// <summary>
            /// A four-digit year exceeds the 0 to 255 byte range, so whatever fills Year has to
            /// store it in a shortened form.
            /// </summary>
            public byte Year;
            public T_DayOfWeekFest DayOfWeek;
            public byte Endurance;
        }
        /// <summary>
        /// The four masks are independent arrays with no declared length. A default instance has
        /// all four null.
        /// </summary>
        public struct T_FilterAcceptEvent
        {
            public byte[] MskZone;
            public byte[] MskEvent;
            public byte[] MskCluster;
            public byte[] MskPanel;
        }
        /// <summary>
        /// The four version numbers are UInt16, each from 0 to 65535. FirmaHardware is a string
        /// that may be null.
        /// </summary>
        public struct T_FirmaRom
        {
            public string FirmaHardware;
            public UInt16 LanguageAvailable;
            public byte Brand;
            public byte LoopsAvailable;
            public UInt16 PrgMapVersion;
            public UInt16 StructVersion;
            public UInt16 CmdVersion;
            public UInt16 RtMapVersion;
        }
        public struct T_FlagCentrale
        {
            public byte BuzzerMute;   /*#112357*/
            public byte ModBusTcpDisabled;
            /*#248313*/
            public byte stopPrealarmOnSilence;
            public byte DimLCDOnMainFault;
            /*#273163*/
            public byte TwoAlarmSkipPrealarm;
            /*#273439*/
            public byte BackupPanel;
            public byte IsPanel;
            public byte LockSilence;
        }
        /// <summary>
        /// A reduced flag set compared with T_FlagCentrale, with CmdsFromFirePanel added. The two
        /// types are not assignable to each other.
        /// </summary>
        public struct T_FlagCentraleFPAM
        {
            public byte BuzzerMute;   /*#112357*/
            public byte ModBusTcpDisabled;
            public byte DimLCDOnMainFault;
            public byte CmdsFromFirePanel;
            public byte IsPanel;
            public byte LockSilence;
        }
        public struct T_FlagESPA
        {
            public byte IsMaster;
            public byte TBD;
            public byte DataBit;
            public byte Stop;
            public byte HandShake;
            public byte Parity;
        }
        public struct T_FlagRepeater
        {
            public byte Enrolled;
        }
        /// <summary>
        /// Used by T_CustomButtonPrg. T_FlagsBMP below carries only the Enabled byte.
        /// </summary>
        public struct T_Flags
        {
            public byte Enabled;
            public byte Level;
        }

        public struct T_FlagsBMP
        {
            public byte Enabled;
        }

        public struct T_FlagsExtinguish
        {
            public byte PressostateAsFlowswitch;		/*#Tool "Programmazione Spegnimento" (A plc) Visibilità checkbox ("Utilizza stato finecorsa" ed . In fase  di riconoscimento modulo  ,  alla ricezione dell'update   del campo  PressostateAsFlowswitch , se attivo  l'opzione si attiva il rilevamento anche del livello 0 (...in caso contrario rimane la lettura di solo stato 1).*/
            public byte UseConfirm;
            public byte LocalStopMode;
            public byte PressostateInputNC;
            public byte StopExtInputNC;
        }

        /// <summary>
        /// Holds only UseConfirm, the one option it shares with T_FlagsExtinguish.
        /// </summary>
        public struct T_FlagsExtinguishCompact
        {
            public byte UseConfirm;
        }
        public struct T_FlagsZone
        {
            //gruppo segnalazioni8
            public byte TwoPrealarmForceAlarm;
            //gruppo Correlazione6
            public byte CorrelationTypeB;
        }

        public struct T_FlagsZoneMicro
        {
            //gruppo Correlazione6
            public byte CorrelationTypeB;
        }

        /// <summary>
        /// StartAddress + Length is computed in unchecked uint arithmetic, so an end past
        /// 4294967295 wraps. For example, 0xFFFFFF00 plus 0x200 gives 0x100.
        /// </summary>
        public struct T_FlashMexDescriptor
        {
            public UInt32 StartAddress;
            public UInt32 Length;
            public byte Type;
            public byte[] dummy;
            public string Label;
            public byte[] body;
        }

        /// <summary>
        /// Every text-like setting is a raw byte array with no declared size. SIA_ModeAES is
        /// declared as Byte, which is the same type as byte.
        /// </summary>
        public struct T_GPRS
        {
            public byte[] APN_Name;
            public byte[] User_APN;
            public byte[] Pass_APN;
            public byte[] Greeting;
            public byte[] Port;
            public byte[] DomainName;
            public byte[] UserName;
            public byte[] URLs_Cloud;
            public byte[] SIA_Key;
            public Byte SIA_ModeAES;/*263144*/
        }
        public struct T_GasFlag
        {
            public byte RestoreSounderOnGas;
            public byte MuteGasAlarm;
            public byte MuteGasPrealarm;
            public byte MuteGasAlert;
            public byte PopGasAlarm;
            public byte PopGasPrelarm;
            public byte PopGasAlert;
        }
        public struct T_GroupByExtSignal
        {
            public UInt16 GroupId;
            /// <summary>
            /// A byte can hold up to 255, but only values 0 to 3 fit in the two bits the comment
            /// gives.
            /// </summary>
            public byte Level;//2 bit
            public byte Padding;
        }
        /// <summary>
        /// Both members are UInt16, so any group identifier stored here is limited to 65535.
        /// </summary>
        public struct T_GroupList
        {
            public UInt16 GroupId;
            public UInt16 NextGroup;
        }

        /// <summary>
        /// T_GroupList_IN and T_GroupList_OUT have matching int fields with different suffixes. As
        /// distinct types, they have to be copied field by field.
        /// </summary>
        public struct T_GroupList_IN
        {
            public int A_panel_IN;
            public int A_tipo_IN;
            public int Modulo_IN;
            public int Loop_IN;
            public int indice_IN;
            public int protocollo_IN;
            public int commontype_IN;
        }
        public struct T_GroupList_OUT
        {
            public int A_panel_OUT;
            public int A_tipo_OUT;
            public int Modulo_OUT;
            public int Loop_OUT;
            public int indice_OUT;
            public int protocollo_OUT;
            public int commontype_OUT;
        }
        public struct T_GroupMatrix
        {
            /// <summary>
            /// A single flat array with no declared length. Any row and column arithmetic over it
            /// has to be done by the code that reads it.
            /// </summary>
            public byte[] Row;/* dimensione 500 byte Soddivisi in matrice di 250 x 20: presa la riga, il byte piu basso in merito a gruppi correlati, i piu alti al fatto di essere correlati, oppure i bit 20 e 19 correlati ai gruppi, quando sono settati a 0 */
        }
        public struct T_GroupPrg
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            /// <summary>
            /// The two times and AutoAlarmDelay are UInt16, each capped at 65535.
            /// </summary>
            public UInt16 activation_time;
            public UInt16 deactivation_time;
            public UInt16 AutoAlarmDelay;
            public T_flags_Group Flags;
            public byte Dimming;
            public byte EvacScenario;
            public byte LogicMode;
            public byte DoorHolder;
        }
        public struct T_Gsm
        {
            public byte VolumeIn;
            public byte VolumeOut;
            public byte VolumeBalance;
            public byte NumSmsRedirect;
            public byte CreditThreshold;
            public byte CreditCheckPeriod;
        }
        /// <summary>
        /// HornetLinkFaultCounter is UInt32, while the Rx and Tx counters and their Prev copies are
        /// UInt16 and wrap from 65535 back to 0. All five are arrays that must be allocated before
        /// use.
        /// </summary>
        public struct T_HornetPrg
        {
            public T_BoardCfg BoardCfg;
            public UInt32 BitRate;
            public byte PresenceFilter;
            public byte Address;
            public byte[] PanelConfig;
            public byte CanChannel;
            public UInt32[] HornetLinkFaultCounter;
            public UInt16[] HornetRxCounter;
            public UInt16[] HornetTxCounter;
            public UInt16[] PrevHornetRxCounter;
            public UInt16[] PrevHornetTxCounter;
        }

        public struct T_IFAMAMPModulePrg
        {
            public T_BoardCfg BoardCfg;
            public T_AmpBoardParams AmpBoardParams;
            public string Label;
            public byte[] RealTime;//7 byte
            public byte isActiveLocalAudio;
            public byte AttivaLocalAudio;
            public byte StopLocalAudio;
        }

        /// <summary>
        /// The existing comments give 20 entries for AudioSourcePanelPrg and 255 for each priority
        /// table, but the declarations fix no length, so the allocating code sets them.
        /// </summary>
        public struct T_IFAMEVACModulePrg
        {
            public T_BoardCfg BoardCfg;
            public T_EvacBoardParams EvacBoardParams;
            //il livello è associato alla zona
            public T_AudioSourcePanelPrg[] AudioSourcePanelPrg;			/* 20*/
            public byte[] FlashMexPriority;		/* 255*/

            public byte[] SDMexPriority;		/* 255*/

            public T_ComposedMexPanelPrg[] ComposedMexPanelPrg;
        }

        public struct T_IFAMFFTModulePrg
        {
            public T_BoardCfg BoardCfg;
            public T_FFTBoardParams BoardParams;
            public T_RiserPanelPrg[] RiserPanelPrg;
        }

        /// <summary>
        /// The traffic and error counters are UInt64 arrays, the rates are UInt32 arrays, and
        /// UpDown is a byte array, all separately allocated.
        /// </summary>
        public struct T_IFAMIDANETModulePrg
        {
            public T_BoardCfg BoardCfg;
            public byte EthernetSpeed;
            public byte Address;
            public byte[] PanelConfig;
            public byte unused;
            public UInt64[] TX_Bytes;
            public UInt64[] RX_Bytes;
            public UInt64[] CRC_Errors;
            public UInt64[] Symbol_Errors;
            public UInt32[] TX_Rate_B_s;
            public UInt32[] RX_Rate_B_s;
            public byte[] UpDown;
            public byte ClearDiagnostica;
            public string FW_DSP;
        }

        /// <summary>
        /// Descrittore and File are separate arrays, so any pairing between a header and its file
        /// data by index has to be kept by the code that fills them.
        /// </summary>
        public struct T_IMG
        {
            public T_IMG_Head[] Descrittore;
            public T_IMG_File[] File;
        }
        public struct T_IMG_File
        {
            /// <summary>
            /// The existing comment gives 256*1024, or 262144 bytes, but the declaration itself
            /// does not enforce that length.
            /// </summary>
            public byte[] file;/*  unsigned char file[IMAGE_POINTER_FILE_SIZE];   IMAGE_POINTER_FILE_SIZE = 256*1024L*/
        }
        public struct T_IMG_Head
        {
            public UInt32 addr_inizio;
            public UInt32 lenImg;
            public string ext; /* ".bmp" "jpg.zip"*/
        }

        public struct T_ImpedanceControl
        {
            public UInt16 LineImpedenceFaultHiThresold; /* Threshold limit for line impedence Fault - High*/
            public UInt16 LineImpedenceFaultLowThresold; /* Threshold limit for line impedence Fault - Low*/
            public UInt16 LineFaultFilter; /* Line Fault filter time*/
        }
        public struct T_Info
        {
            public byte Cabinet;
            public byte Slot;
        }
        /// <summary>
        /// EvacZonePrg must be allocated before use. The three option bytes sit ahead of it.
        /// </summary>
        public struct T_InimEvacPrg
        {
            public T_BoardCfg BoardCfg;
            public byte Evaluate;
            public byte AcceptRearm;
            public byte AcceptSilence;
            public T_EvacZonePrg[] EvacZonePrg;
            public UInt16 EndMsgGroups;
        }

        /// <summary>
        /// Ten UInt16 timing and voltage values, three option bytes, then a trailing padding byte.
        /// </summary>
        public struct T_InimPhy
        {
            public UInt16 TH1; /* Tensione minima per lo stato 1*/
            public UInt16 TH0; /* Tensione minima per lo stato 0 (correlazione)*/
            public UInt16 TL1; /* Tensione massima per lo stato 0 corto*/
            public UInt16 TL0; /* Tensione massima per lo stato 0*/
            public UInt16 THI; /* Tensione minima per lo stato 1 corto (isolamento)*/
            public UInt16 TD;  /*durata impulso e pausa per l'invio stato 'in comunicazione'*/
            public UInt16 TP;  /*durata dell'attesa tra un emissione headers e il conteggio di TA in comunicazione*/
            public UInt16 TA;  /* tempo di analisi tra le emissioni in comunicazione*/
            public UInt16 TR;  /* tempo max tra emissioni successive in comunicazione*/
            public UInt16 Vp;  /* Tensione minima per la composizione high = 1*/
            public byte VHighQuiet; /* Small (hidden) undocumented/unused Feature */
            public byte VHighAlarm; /* Small (hidden) undocumented/unused Feature */
            public byte VLow;    /*0:high=1 low=0   1:high=0 low=1*/
            public byte padding;
        }
        public struct T_InputOptionMicro
        {
            public byte DetectMissing; /*#511163*/
            public byte DetectCallPoint; /*#625323*/
            public byte ShortAsActive; /*#589869*/
            public byte SwapAlarmQuietRange;
            public byte UnlatchingPrealarm; /*InputBy_Unlatching Permette di modificare il comportamento di base in cui la prealarm come la allerta a basso volume si hanno con lo zero speed unlatching. 		With it flashing, it means that is new prealarm*/
            public byte StandardOxygen;  /*#692695 Monitora i valori offset dello zero dell'ossigeno che cambia in base al centro dell'offset, di solito il centro dell ’offset va a 328 modificandolo in 373. valore a 0-100%*/
            public byte ResetMonitor;    /*#710617 - The monitoring output will be released by the ultrasound module (5 seconds)*/
        }

        public struct T_InputPrg
        {
            public byte Volume;
            public byte LowLevel;
            public byte MidLevel;
            public byte HighLevel;
            public byte BckVolume;			/*zona anomalia sorge quando una zona è spenta*/
            public byte BckLowLevel;
            public byte BckMidLevel;
            public byte BckHighLevel;
            public byte[] MixerAudioZone;
        }
        /// <summary>
        /// Mixes two label strings, ID and priority bytes, the AudioZone array and several playback
        /// state bytes. A copy shares AudioZone with the original.
        /// </summary>
        public struct T_InternalExternalAudioChannel
        {
            public string LabelSource;
            public string LabelCause;
            public byte Priority;
            public byte Panel;
            public byte ID;
            public byte PanelCause;
            public byte IDCause;
            public byte[] AudioZone; //ascoltando un preascolto, l'attavazione di un area lo manda in play alla zona della'area, quindi la cause ha una zona? la cause è legata esclusivamente alla priorità,ed all identificativo CIOè i messaggi hanno un id generale, il playing esterno consiste in attività di verifica impianto da remoto e quindi a parte, il mixer serve a svariati scopi e la cause à a scopo allarmistico esterno la cause e labelcause area allarme , emerg 2 , antincendio
            public byte LiveVoice; //serve a bufferizzare la label per i 100 ms del ciclo di stop e play del messaggio precedente
            public byte PlayingMex;//SD
            public byte Pause;		
            public byte Quiet; //cause una volta attivata nel playint_zone
            public byte EndMexPlayback;
            public byte NowPlaying;//bit di gestione audio playback: playing
        }
        public struct T_Lamp
        {
            public UInt32 DeployDateTime;
            public UInt32 AutonomyDateTime;
            public UInt32 FunctionalDateTime;
            /// <summary>
            /// Comparing against the character codes in the comment needs a cast, since the field
            /// is a byte: (byte)'L' is 76 and (byte)'E' is 69.
            /// </summary>
            public byte Status; /*'L' = new Lamp 'E' old Emergency Lamp*/
            public byte Autonomy;
            public UInt16 Future;
            public UInt32 ErrorCounter;
        }

        public struct T_LanActionPrg
        {
            public string Label;
            public UInt32 MaskIP;
            public T_BodyActionPrg BodyAction;
            public T_MailCamera Camera;
            public byte Attach;
            public byte BodyIdx; /*#334357 SENT_PIC_EMAIL Flags[0]*/		/*#323339*/
        }

        /// <summary>
        /// Holds cluster and node arrays plus two int index fields. Every array must be allocated
        /// before use, and a copy of the struct shares all of them.
        /// </summary>
        public struct T_LanCluster
        {
            ///4.1G
            /// <summary>
            /// Conterrà la stringa di warning in caso aiano sttate trovate incongruenze nell'archivio
            /// </summary>
            public string WarningCluster;
            //3.6G
            public bool IsPresente;
            //3.6G
            public bool IsRepeater;
            ///4.1G
            public string Label;
            /// <summary>
            /// 50 cluster
            /// </summary>
            public T_ClusterPrg[] GlobalCluster;
            /// <summary>
            /// 66 nodi, di cui 50 + 16 esp NEW_NETWORK_LAYOUT_MAX_UNIT_CONNECTED + NEW_NETWORK_LAYOUT_MAX_UNIT_CONNECTED_EXP
            /// </summary>
            public T_Nodo[] Nodo;
            public T_NetWorkPrg[] NetworkPrg;
            public AnchiseSerialTcpSetting[] CanaleNodo;
            public AnchiseSerialTcpSetting[] CanaleNodoIAS;
            /// <summary>
            /// A bool, separate from the per-event bool array Eventi.
            /// </summary>
            public bool RW_Totale;
            //3.6G
            public bool[] Eventi;
            //4.2J#1296344 per lan monitoring su pannello diagnostico prima i 50 poi i 16
            public int indexCanaleNodo; /* 3.6H, per mappare meglio i canali, per torna a funzionare la visualizzazione dei nodi */
            public int indexCanaleNodoIAS; /* 3.6H, per mappare meglio i canali */
        }

        /// <summary>
        /// Ends with MAC as a byte array and three single bytes after the fields it shares with
        /// T_EthernetPrg.
        /// </summary>
        public struct T_LanConfig
        {
            public UInt32 Old_ip; /*#751202*/
            public UInt32 ip;
            public UInt32 subnet_mask;
            public UInt32 gateway;
            public UInt32 dns;
            public UInt16 com_port;
            public UInt16 web_port;
            public UInt16 ssl_port;
            public byte[] MAC; /* MAC address */
            public byte TBD;   /* to be determined */
            public byte Regulator;
            public byte Flags;
        }

        /// <summary>
        /// IFAMSW prg
        /// </summary>
        public struct T_LanPrg
        {
            /// <summary>
            /// Maps is a List, so copies of a T_LanPrg share one list. Adding a map through one
            /// copy is visible through all of them.
            /// </summary>
            public T_BoardCfg BoardCfg;

            public T_LanConfig LanConfig;
            public T_LanServicesCfg LanServices;
            public T_AddressBook AddressBook;
            public T_LanActionPrg[] LanActionPrg;
            public byte[] TimeZone;      /* STR_DETTAGLIO_STRUTTURA */
            public T_Espa444Prg Espa444;
            public T_RemoteEvacPrg RemoteEvacPrg;
            public T_LocalEvacPrg EvacPrg;
            public string device_name;	/*4.1G*/
            public int device_id;
            public string bacnet_pass;/*4.1G*/
            public List<T_LanMap> Maps;
        };
        /// <summary>
        /// Five service records embedded by value, so copying the struct copies their value fields.
        /// </summary>
        public struct T_LanServicesCfg
        {
            public T_WebServiceCfg auth;
            public T_MailServiceCfg email;
            public T_DdnsServiceCfg ddns;
            public T_NtpServiceCfg ntp;
            public T_SIAFlags SIAFlag;
        }
        public struct T_LedFlag
        {
            public byte Enrolled;
        }
        public struct T_LedModuleCompactPrg
        {
            public T_LedPrg[] LedPrg;
            public T_LedFlag Flag;
        }
        //IFAMOUTSA
        public struct T_LedModulePrg
        {
            public T_BoardCfg BoardCfg;
            public byte CanChannel;
            public byte HasPrinter;
            public T_LedPrg[] LedPrg;
            public T_FilterAcceptEvent PrinterFilter;
            public byte Arbitraggio;
        }
        /// <summary>
        /// BmsRegister and the six masks are UInt16, so each mask spans 16 bit positions.
        /// </summary>
        public struct T_LedPrg
        {
            public byte BmsPanel;
            public byte StandByCol;
            public UInt16 BmsRegister;
            public UInt16 RedMask;
            public UInt16 GreenMask;
            public UInt16 YellowMask;
            public UInt16 BlinkRedMask;
            public UInt16 BlinkGreenMask;
            public UInt16 BlinkYellowMask;
        }
        public struct T_LinePagerLabels
        {
            public string[] Label;
        }

        /// <summary>
        /// Threshold is a separate UInt16 array with no fixed count, null until allocated.
        /// </summary>
        public struct T_LinePrg
        {
            public T_CommonLinePrg CommonLinePrg;
            public UInt16[] Threshold;
        }
        public struct T_ListVocalMsg
        {

            /// <summary>
            /// A List reference, null in a default instance. It has to be created before messages
            /// are added.
            /// </summary>
            public List<T_VocalMsg> VocalMsg;
        }
        #endregion
    }
}
