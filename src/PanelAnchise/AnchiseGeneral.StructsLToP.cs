/*
 * Declares plain data structures, nested in the AnchiseGeneral partial class, that describe a
 * panel's programming: inspection checklists, event-log entries, loop, NAC, PSU and extinguishing
 * module settings, mail, NTP and network parameters, mimic and pager configuration, and the T_Nodo
 * aggregate that gathers them for one node. There are no methods, so data moves only by filling
 * these value types and copying them. Copying a struct copies its value members, but array and
 * List members are references, so the copy and the original share them. In a default-initialized
 * struct every array, List and string member is null and must be created before it is indexed or
 * used.
 */
using NAudio.Dsp;
using Newtonsoft.Json;
using onvif.services;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http;
using System.Net.Security;
using System.Net.WebSockets;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml.Linq;
using static PanelAnchise.AnchiseGeneral;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace PanelAnchise
{
    public partial class AnchiseGeneral
    {

        #region >>>>>>>>>> Structures

        /// <summary>
        /// Reduced checklist record. Next to T_ListaControlloInizialePrg it has no Allegati field,
        /// stops the A2 checks at 13, has no A3 section, and has the same A4 section. The two are
        /// distinct types and cannot be assigned to each other; moving data between them has to go
        /// field by field.
        /// </summary>
        public struct T_ListaControlloInizialeBPrg
        {
            public Byte presente;
            public UInt32 DataDa;
            public UInt32 DataA;
            public Byte TipoVerifica;
            public Byte PaginaA2;
            public Byte PaginaA3;
            public Byte PaginaA4;
            /// <summary>
            /// Like every String member here, these are null in a default struct, so code that
            /// measures, trims or concatenates them must handle null.
            /// </summary>
            public String CommRag;
            public String CommIndirizzo;
            public String CommUbicazione;
            public Byte Collettiva;
            public Byte Indirizzata;
            public Byte Asd;
            public Byte Estinzione;
            public Byte Civile;
            public Byte Industriale;
            public Byte Rischio;
            /// <summary>
            /// The six Byte fields doc1 to doc6 and the six strings Nomedoc1 to Nomedoc6 that
            /// follow share the numbering 1 to 6.
            /// </summary>
            public Byte doc1;
            public Byte doc2;
            public Byte doc3;
            public Byte doc4;
            public Byte doc5;
            public Byte doc6;
            public String Nomedoc1;
            public String Nomedoc2;
            public String Nomedoc3;
            public String Nomedoc4;
            public String Nomedoc5;
            public String Nomedoc6;
            public Byte Difformita;
            public Byte SoluzioneDiff;
            public Byte InfoComm;
            public String Note1;
            /// <summary>
            /// The names GruppoVerificaNome1 to 4 and GruppoVerificaFunz1 to 4 use the same
            /// numbering 1 to 4.
            /// </summary>
            public String GruppoVerificaNome1;
            public String GruppoVerificaNome2;
            public String GruppoVerificaNome3;
            public String GruppoVerificaNome4;
            public String GruppoVerificaFunz1;
            public String GruppoVerificaFunz2;
            public String GruppoVerificaFunz3;
            public String GruppoVerificaFunz4;
            public UInt32 DataIntervento;

            public Byte A2Check1;
            public Byte A2Check2;
            public Byte A2Check3;
            public Byte A2Check4;
            public Byte A2Check5;
            public Byte A2Check6;
            public Byte A2Check7;
            public Byte A2Check8;
            public Byte A2Check9;
            public Byte A2Check10;
            public Byte A2Check11;
            public Byte A2Check12;
            public Byte A2Check13;

            /// <summary>
            /// Only eight of the thirteen A2 check numbers have a matching A2NoteAzioni string: 1
            /// to 4, 9, 11, 12 and 13. Checks 5 to 8 and 10 have none, so code that loops over the
            /// numbers cannot assume every note field exists.
            /// </summary>
            public String A2NoteAzioni1;
            public String A2NoteAzioni2;
            public String A2NoteAzioni3;
            public String A2NoteAzioni4;
            public String A2NoteAzioni9;
            public String A2NoteAzioni11;
            public String A2NoteAzioni12;
            public String A2NoteAzioni13;
            public String A2Note;

            /// <summary>
            /// Fifteen A4 checks. A4NoteAzioni strings exist only for numbers 1 to 4 and 7 to 12,
            /// and checks 5, 6, 13, 14 and 15 have no note.
            /// </summary>
            public Byte A4Check1;
            public Byte A4Check2;
            public Byte A4Check3;
            public Byte A4Check4;
            public Byte A4Check5;
            public Byte A4Check6;
            public Byte A4Check7;
            public Byte A4Check8;
            public Byte A4Check9;
            public Byte A4Check10;
            public Byte A4Check11;
            public Byte A4Check12;
            public Byte A4Check13;
            public Byte A4Check14;
            public Byte A4Check15;
            public String A4NoteAzioni1;
            public String A4NoteAzioni2;
            public String A4NoteAzioni3;
            public String A4NoteAzioni4;
            public String A4NoteAzioni7;
            public String A4NoteAzioni8;
            public String A4NoteAzioni9;
            public String A4NoteAzioni10;
            public String A4NoteAzioni11;
            public String A4NoteAzioni12;
            public String A4Note;
            /// <summary>
            /// byte and Byte are the same type, so this value is limited to 0 to 255 like the flags
            /// above.
            /// </summary>
            public byte A4AsdTime;


        }
        /// <summary>
        /// Full checklist record. Next to T_ListaControlloInizialeBPrg it adds Allegati, extends
        /// the A2 checks to 18 and adds an A3 section. Its A4 section matches the B variant member
        /// for member, so that part can be copied name for name between the two.
        /// </summary>
        public struct T_ListaControlloInizialePrg
        {
            public Byte presente;
            public UInt32 DataDa;
            public UInt32 DataA;
            public Byte TipoVerifica;
            public Byte PaginaA2;
            public Byte PaginaA3;
            public Byte PaginaA4;
            public Byte Allegati;
            public String CommRag;
            public String CommIndirizzo;
            public String CommUbicazione;
            public Byte Collettiva;
            public Byte Indirizzata;
            public Byte Asd;
            public Byte Estinzione;
            public Byte Civile;
            public Byte Industriale;
            public Byte Rischio;
            public Byte doc1;
            public Byte doc2;
            public Byte doc3;
            public Byte doc4;
            public Byte doc5;
            public Byte doc6;
            public String Nomedoc1;
            public String Nomedoc2;
            public String Nomedoc3;
            public String Nomedoc4;
            public String Nomedoc5;
            public String Nomedoc6;
            public Byte Difformita;
            public Byte SoluzioneDiff;
            public Byte InfoComm;
            public String Note1;
            public String GruppoVerificaNome1;
            public String GruppoVerificaNome2;
            public String GruppoVerificaNome3;
            public String GruppoVerificaNome4;
            public String GruppoVerificaFunz1;
            public String GruppoVerificaFunz2;
            public String GruppoVerificaFunz3;
            public String GruppoVerificaFunz4;
            public UInt32 DataIntervento;

            /// <summary>
            /// Unlike the reduced variant, each of the 18 A2 checks here has an A2NoteAzioni string
            /// with the same number.
            /// </summary>
            public Byte A2Check1;
            public Byte A2Check2;
            public Byte A2Check3;
            public Byte A2Check4;
            public Byte A2Check5;
            public Byte A2Check6;
            public Byte A2Check7;
            public Byte A2Check8;
            public Byte A2Check9;
            public Byte A2Check10;
            public Byte A2Check11;
            public Byte A2Check12;
            public Byte A2Check13;
            public Byte A2Check14;
            public Byte A2Check15;
            public Byte A2Check16;
            public Byte A2Check17;
            public Byte A2Check18;

            public String A2NoteAzioni1;
            public String A2NoteAzioni2;
            public String A2NoteAzioni3;
            public String A2NoteAzioni4;
            public String A2NoteAzioni5;
            public String A2NoteAzioni6;
            public String A2NoteAzioni7;
            public String A2NoteAzioni8;
            public String A2NoteAzioni9;
            public String A2NoteAzioni10;
            public String A2NoteAzioni11;
            public String A2NoteAzioni12;
            public String A2NoteAzioni13;
            public String A2NoteAzioni14;
            public String A2NoteAzioni15;
            public String A2NoteAzioni16;
            public String A2NoteAzioni17;
            public String A2NoteAzioni18;
            public String A2Note;

            /// <summary>
            /// Seventeen A3 checks. A3NoteAzioni exists for 1 to 5, 9 to 13 and 15 to 17, which
            /// makes thirteen strings; checks 6, 7, 8 and 14 have no note.
            /// </summary>
            public Byte A3Check1;
            public Byte A3Check2;
            public Byte A3Check3;
            public Byte A3Check4;
            public Byte A3Check5;
            public Byte A3Check6;
            public Byte A3Check7;
            public Byte A3Check8;
            public Byte A3Check9;
            public Byte A3Check10;
            public Byte A3Check11;
            public Byte A3Check12;
            public Byte A3Check13;
            public Byte A3Check14;
            public Byte A3Check15;
            public Byte A3Check16;
            public Byte A3Check17;
            public String A3NoteAzioni1;
            public String A3NoteAzioni2;
            public String A3NoteAzioni3;
            public String A3NoteAzioni4;
            public String A3NoteAzioni5;
            public String A3NoteAzioni9;
            public String A3NoteAzioni10;
            public String A3NoteAzioni11;
            public String A3NoteAzioni12;
            public String A3NoteAzioni13;
            public String A3NoteAzioni15;
            public String A3NoteAzioni16;
            public String A3NoteAzioni17;
            public String A3Note;

            public Byte A4Check1;
            public Byte A4Check2;
            public Byte A4Check3;
            public Byte A4Check4;
            public Byte A4Check5;
            public Byte A4Check6;
            public Byte A4Check7;
            public Byte A4Check8;
            public Byte A4Check9;
            public Byte A4Check10;
            public Byte A4Check11;
            public Byte A4Check12;
            public Byte A4Check13;
            public Byte A4Check14;
            public Byte A4Check15;
            public String A4NoteAzioni1;
            public String A4NoteAzioni2;
            public String A4NoteAzioni3;
            public String A4NoteAzioni4;
            public String A4NoteAzioni7;
            public String A4NoteAzioni8;
            public String A4NoteAzioni9;
            public String A4NoteAzioni10;
            public String A4NoteAzioni11;
            public String A4NoteAzioni12;
            public String A4Note;
            public byte A4AsdTime;
        }

        /// <summary>
        /// EvacZonePrg is an array reference. Copying this struct shares the same zone entries
        /// instead of duplicating them.
        /// </summary>
        public struct T_LocalEvacPrg
        {
            public T_EvacZonePrg[] EvacZonePrg;
            public UInt16 EndMsgGroups;
            public UInt16 Dummy;

        }

        /// <summary>
        /// A wrapper around a single array. Its length is fixed wherever the array is created, not
        /// by this declaration.
        /// </summary>
        public struct T_LocalSmart485InPrg
        {
            public T_Smart485InGroups[] Smart485InGroups;
        }

        /// <summary>
        /// Outputs stays null in a default instance and must be allocated before it is indexed.
        /// </summary>
        public struct T_LocalSmartLevel
        {
            public T_CommonLineMicroPrg[] Outputs;
        }

        /// <summary>
        /// Event-log entry. Panel, Cluster and Block hold 0 to 255, and Point and Zone hold 0 to
        /// 65535.
        /// </summary>
        public struct T_LogElement
        {
            public byte EventId;
            public byte Panel;
            public byte Cluster;
            public byte Block;
            public UInt16 Point;
            public UInt16 Zone;
            /// <summary>
            /// ByValTStr with SizeConst 21 reserves 21 characters inline, including the terminator,
            /// when the struct goes through the interop marshaller. Text longer than 20 characters
            /// is cut to 20. Ordinary managed code and JSON serialization ignore the attribute.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string PanelLabel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string ZoneLabel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string PointLabel;
            /// <summary>
            /// A UInt32 timestamp. Its encoding is decided where entries are built or shown.
            /// </summary>
            public UInt32 TimeDate;
            public T_Control Control;
            public int IDbyPanel;
        }

        /// <summary>
        /// IAS form of the log entry. Next to T_LogElement it has no ZoneLabel and adds a ZonesMask
        /// byte array. That array is null until set, and copies of the entry share it.
        /// </summary>
        public struct T_LogElementIAS
        {
            public byte EventId;
            public byte Panel;
            public byte Cluster;
            public byte Block;
            public UInt16 Point;
            public UInt16 Zone;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string PanelLabel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string PointLabel;
            public UInt32 TimeDate;
            public T_Control Control;
            public byte[] ZonesMask;
            public int IDbyPanel;
        }

        public struct T_LogService_Prg
        {
            public byte Format;
            public byte Rts;
        }

        /// <summary>
        /// Per-device programming on a loop. The SerialNumber, sensitivity and options members are
        /// device settings, and Disegnato, X and Y, under the "grafica" comment, hold drawing
        /// state.
        /// </summary>
        public struct T_LoopDevPrg
        {
            public UInt32 SerialNumber;
            public byte Father;
            public T_CommonLinePrg CommonLinePrg;
            public T_MainSensitivity MainSensitivity;
            public T_SecondSensitivity SecondSensitivity;
            public byte TimerIdx;
            public byte Group;
            public T_OptionsLoopDevPrg Options;

            // grafica
            public bool Disegnato;
            /// <summary>
            /// Signed int coordinates, so negative values can be stored. Nothing here bounds them.
            /// </summary>
            public int X;
            public int Y;
            public byte ExtendedDataIndex;
        }



        /// <summary>
        /// Each flag takes a whole byte rather than one bit, so a flag can hold any value from 0 to
        /// 255.
        /// </summary>
        public struct T_LoopFlags
        {
            public byte EvalDirty;
            public byte SkipNotEnrolled;
            public byte DoppioDriving;
            public byte ReCheckLoop;
            public byte Wires;
            public byte Enrolled;
        }

        /// <summary>
        /// LoopPrg and PassingCmd carry a device-count comment, but the declaration neither
        /// allocates nor checks any length. DeviceInfoBackup has no size note at all.
        /// </summary>
        public struct T_LoopModulePrg
        {
            public T_BoardCfg BoardCfg;
            public byte ResistenceThreshold1;
            public byte ResistenceThreshold2;
            public T_LoopPrg[] LoopPrg; /*  uint8 MAX_DEVICE_NUM */
            public T_DeviceInfoBackup[] DeviceInfoBackup;
            public T_PassingCmd[] PassingCmd; /*  uint8 MAX_DEVICE_NUM */
            public byte Arbitraggio;
        }

        public struct T_LoopModulePrg_Flags
        {
            public byte Enrolled;
        }

        public partial struct T_LoopPrg
        {
            /// <summary>
            /// SizeConst 20 leaves room for 19 characters plus the terminator when marshalled. That
            /// is one less than the 21-wide labels of T_LogElement, so a 20-character label taken
            /// from there loses its last character here.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public T_LoopDevPrg[] Device; /*  uint8 MAX_DEVICE_NUM */
            /// <summary>
            /// The comment describes two packed subfields of 3 and 5 bits. 3 + 5 = 8, so together
            /// they fill this one byte exactly.
            /// </summary>
            public byte Type; /*  uint8 Tipo : 3; uint8 Uzed : 5; */
            public T_LoopFlags LoopFlags;
            public byte MaxNumLedOn;
            public byte MaxNumRemoteOn;
            public T_InimPhy InimPhy;
            public T_ApolloPhy ApolloPhy;
            public T_ArgusPhy ArgusPhy;

        }

        /// <summary>
        /// Three byte selectors, each limited to 0 to 255.
        /// </summary>
        public struct T_MailCamera
        {
            public byte camera;
            public byte preset1;
            public byte preset2;
        }

        /// <summary>
        /// Text settings are held as byte arrays rather than strings, so encoding and any
        /// terminator are left to the code that fills and reads them. The length names in the
        /// comments are not enforced. smtp_port as ushort covers the full TCP port range from 0 to
        /// 65535.
        /// </summary>
        public struct T_MailServiceCfg
        {
            public ushort smtp_port;
            public byte[] smtp; /* SMTP_LEN */
            public byte[] user; /* PANEL_PRG_USER_LEN */
            public byte[] pass; /* PANEL_PRG_PASS_LEN */
            public byte[] sender; /* PANEL_PRG_MAIL_LEN */
            public byte[] subject;  /* PANEL_PRG_SUBJECT_LEN */
            public T_SSL_Mode ssl;
            public T_AutenticationMode auth;
        }

        /// <summary>
        /// The bit view and ByByte are two separate fields with no shared storage, because the
        /// struct has no explicit overlapping layout. Writing one does not change the other, so
        /// callers must keep them consistent.
        /// </summary>
        public struct T_MainSensitivity
        {
            public T_ByBitSensitivity MainSensitivityByBit;
            public byte ByByte;
        }

        /// <summary>
        /// The four zone masks are independent arrays of the same intended byte length. Each must
        /// be allocated on its own, and a null mask cannot be indexed.
        /// </summary>
        public struct T_ManEmergPrg
        {
            public T_ManEmergPrgFlags Flags;
            public byte EmergencyEndMex;
            public byte[] AlertZonesMask; /* MAX_ZONES_MASK_BYTE_LEN */
            public byte[] EvacZonesMask; /* MAX_ZONES_MASK_BYTE_LEN */
            public byte[] PTTZonesMask; /* MAX_ZONES_MASK_BYTE_LEN */
            public byte[] EmergencyEndZonesMask; /* MAX_ZONES_MASK_BYTE_LEN */
        }

        /// <summary>
        /// Emergency option flags, each stored as a full byte.
        /// </summary>
        public struct T_ManEmergPrgFlags
        {
            public byte UseManEmergHelp;
            public byte SystemParts;
            public byte WholeSystem;
            public byte Zones;
            public byte Groups;
            public byte NotUsed;
            public byte Warning;
            public byte AlertEvac;
        }

        public struct T_Map
        {
            /// <summary>
            /// The map is one array of rows. Its row count comes from whatever allocates Row.
            /// </summary>
            public T_MapRow[] Row;
        }

        /// <summary>
        /// xPos and yPos are unsigned, so positions start at 0. FileData is a reference, so copying
        /// a row shares the file bytes.
        /// </summary>
        public struct T_MapRow
        {
            public UInt16 xPos;
            public UInt16 yPos;
            public byte Color;
            public byte Enrolled;
            public String FileName;
            public Byte[] FileData;
            public byte Modulo;
            public byte Loop;
            public byte Punto;

        }

        public struct T_Message_Body
        {
            public byte[] body;
        }

        /// <summary>
        /// The start and end addresses are UInt32 values. codifica is a 16-bit value whose meaning
        /// is not given here.
        /// </summary>
        public struct T_Message_Head
        {
            public UInt32 addr_inizio;
            public UInt32 addr_fine;
            public UInt16 codifica;
            public String Label;
        }

        public struct T_MessagesEvac
        {
            public byte MsgForStdby;
            public byte MsgForAlert;
            public byte MsgForPreActive;
            public byte MsgForActive;
        }

        /// <summary>
        /// Mimic input settings. Function is one of the codes 0 to 4 listed in the comments below,
        /// with 1 as the stated default.
        /// </summary>
        public struct T_MimicInputPrg
        {
            public UInt16 OnActionId; //  0:ACTION_ID_INVALID manda solo comandi (Mimic Out)
                                      //  1:ACTION_ID_ON reagisce a tutte le azioni
                                      //  >2:ACTION_ID_OFF reagisce ad una specifca azione

            public UInt16 OffActionId; //  0:ACTION_ID_INVALID manda solo comandi	(Mimic Out)
                                       //  1:ACTION_ID_ON reagisce a tutte le azioni
                                       //  ACTION_ID_OFF reagisce ad una specifca azione

            public byte Function;   //  Default 1 -> MIMIC002_FUNCTION_ACTION_AND_COMMANDS
                                    //	0 -> MIMIC002_FUNCTION_ACTION_ONLY
                                    //  1 -> MIMIC002_FUNCTION_ACTION_AND_COMMANDS
    //                         2 -> MIMIC002_FUNCTION_MANUAL_LIGHT
    //                         3 -> MIMIC002_FUNCTION_MANUAL_EXPER
    //                         4 -> MIMIC002_FUNCTION_MANUAL_HIDE
            public T_Option_IN_MIMIC Option;
        }

        /// <summary>
        /// Mimic output settings. BmsPanel and BmsRegister share the stated default
        /// MIMIC002_BMS_NOT_AVAIL even though they differ in width (byte against UInt16).
        /// </summary>
        public struct T_MimicOutputPrg
        {
            public byte BmsPanel;        //  Default MIMIC002_BMS_NOT_AVAIL -> MIMIC002_BMS_NOT_AVAIL
            public UInt16 BmsRegister;   //  Default MIMIC002_BMS_NOT_AVAIL -> MIMIC002_BMS_NOT_AVAIL
            /// <summary>
            /// The table numbers bits from 1, so Bit n is the value 1 &lt;&lt; (n - 1); for example
            /// Bit 16 is 1 &lt;&lt; 15 = 0x8000. A mask of 0x0013 has 0x0010, 0x0002 and 0x0001
            /// set, which selects led533-8 ROSSO, led533-7 ROSSO and led533-6 VERDE.
            /// </summary>
            public UInt16 Mask;        //  Bitmask Register BMS | Led Output
                                       // 0000 0000
                                       // 0          |       0x0080    Bit  8    |   buz-2
                                       // 0          |       0x0040    Bit  7    |   led533-8 VERDE
                                       // 0          |       0x0020    Bit  6    |   led533-8 GIALLO
                                       // 0          |       0x0010    Bit  5    |   led533-8 ROSSO
                                       // 0          |       0x0008    Bit  4    |   led533-7 VERDE
                                       // 0          |       0x0004    Bit  3    |   led533-7 GIALLO
                                       // 0          |       0x0002    Bit  2    |   led533-7 ROSSO
                                       // 0          |       0x0001    Bit  1    |   led533-6 VERDE
                                       // 0000 0000
                                       // 0          |       0x8000    Bit  16   |   led535 OUT VERDE
                                       // 0          |       0x4000    Bit  15   |   led535 OUT GIALLO
                                       // 0          |       0x2000    Bit  14   |   led535 OUT ROSSO
                                       // 0          |       0x1000    Bit  13   |   led533-9 VERDE
                                       // 0          |       0x0800    Bit  12   |   led533-9 GIALLO
                                       // 0          |       0x0400    Bit  11   |   led533-9 ROSSO
                                       // 0          |       0x0200    Bit  10   |   led533-8 VERDE
                                       // 0          |       0x0100    Bit  9    |   buz-1
            public T_Option_OUT_MIMIC Option;
        }

        /// <summary>
        /// IsPresent is a byte rather than a bool. The input and output arrays are sized where they
        /// are created.
        /// </summary>
        public struct T_MimicPrg
        {
            public byte IsPresent;
            public T_MimicInputPrg[] MimicInputPrg; //  Master Mimic Inputs
            public T_MimicOutputPrg[] MimicOutput;  //  Master Mimic Outputs
            public T_Buzzer_MIMIC Buzzer; //  Master Mimic Buzzer
        }

        /// <summary>
        /// Extinguishing settings with their own output, input, pattern and point-to-zone arrays.
        /// The five wait and time values are UInt16, so each is limited to 65535 in whatever unit
        /// the panel uses.
        /// </summary>
        public struct T_ModuleOnly
        {
            public T_Prg_Ext_Out[] PrgExtOut;
            public T_Prg_Ext_In[] PrgExtIn;
            public T_NacPattern[] OutPattern;
            public UInt16 AutoPreExtinguishTime;
            public UInt16 ManualPreExtinguishTime;
            public UInt16 ValveTime;
            public UInt16 AfterExtWaitTime;
            public UInt16 AfterCheckWaitTime;
            public T_PointToZoneExt[] PointToZoneExt;
            public T_FlagsExtinguish Flag;
            public byte MissingConfirmationTests;
        }

        /// <summary>
        /// Compact counterpart of T_ModuleOnly. It keeps the five UInt16 times and
        /// MissingConfirmationTests, drops every array and uses T_FlagsExtinguishCompact for the
        /// flags.
        /// </summary>
        public struct T_ModuleOnlyCompact
        {
            public UInt16 AutoPreExtinguishTime;
            public UInt16 ManualPreExtinguishTime;
            public UInt16 ValveTime;
            public UInt16 AfterExtWaitTime;
            public UInt16 AfterCheckWaitTime;
            public T_FlagsExtinguishCompact Flag;
            public byte MissingConfirmationTests;
        }

        /// <summary>
        /// Serial number and address are separate. SerialNumber is the value shown on the module,
        /// while Address is the manually assigned value the panel uses, so two modules can be told
        /// apart by either one.
        /// </summary>
        public struct T_Modules
        {
            public UInt32 SerialNumber;   //  Valore visualizzato sul modulo
            public byte Address;         //  Valore usato Dalla centrale (Assegnato manualmente)
            public byte Tipo;
            public byte Cabinet;       //  Armadio del modulo
            public byte Position;      //  Posizione nell'armadio
            public T_Modules_Flags ModuleFlag;
            public byte Timeout;
            public byte InterfaceCode;
            public byte Future;
            /// <summary>
            /// A 32-bit firmware release value. How it is split into parts is not shown here.
            /// </summary>
            public UInt32 FirmwareRelease;
        }

        public struct T_Modules_Flags
        {
            public byte Presence;
            public byte Ignore;
            public byte Channel;    // sempre sul bus di CENTRALE
            public byte Version;
        }

        /// <summary>
        /// As with T_MainSensitivity, ByBit and ByByte are separate storage and are not two views
        /// of one byte.
        /// </summary>
        public struct T_MultiPacketCommand
        {
            public T_Warnings_ByBit ByBit;
            public byte ByByte;
        }

        /// <summary>
        /// GroupIN and GroupOUT are null in a default instance and need new List instances before
        /// Add is called. Because List's indexer returns copies of struct elements, changing one
        /// element means reading it, editing it and writing it back.
        /// </summary>
        public struct T_MyGroupList
        {
            public UInt16 GroupId;
            public List<T_GroupList_IN> GroupIN;
            public List<T_GroupList_OUT> GroupOUT;
        }

        /// <summary>
        /// Shares its first members with T_PSUModulePrg: board configuration, CAN channel, line
        /// array, pattern array and Arbitraggio.
        /// </summary>
        public struct T_NacModulePrg
        {
            public T_BoardCfg BoardCfg;
            public byte CanChannel;
            public T_LinePrg[] NacPrg; /*  uint8 MAX_LINES_NUM */
            public T_NacPattern[] Pattern; /* uint8 MAX_PATTERNS_NUM */
            public byte Arbitraggio;
        }

        /// <summary>
        /// T_NacPattern and T_OutPattern have identical members but are distinct types, so a value
        /// of one cannot be assigned to the other without copying the fields.
        /// </summary>
        public struct T_NacPattern
        {
            public UInt16 NacPattern;
            public byte Length;
        }

        /// <summary>
        /// The IAS form of T_NetWorkPrg, without the cluster array. The address fields are signed
        /// int, so an address with the high bit set reads as negative. Converting to the UInt32
        /// fields of T_NetworkPrg keeps the bits only in an unchecked cast, because a checked cast
        /// throws OverflowException.
        /// </summary>
        public struct T_NetWorkIASPrg
        {
            public int MyNetMask;
            public int MyGateway;
            public int MyIP;
            public UInt16 MyPort;
            public byte MyCluster;
            public byte HornetGateway;
            public byte Stato;
        }

        public struct T_NetWorkPrg
        {
            /// <summary>
            /// ClusterPrg is the only member that T_NetWorkIASPrg lacks. It is null until
            /// allocated.
            /// </summary>
            public T_ClusterPrg[] ClusterPrg;
            public int MyNetMask;
            public int MyGateway;
            public int MyIP;
            public UInt16 MyPort;
            public byte MyCluster;
            public byte HornetGateway;
            public byte Stato;
        }

        /// <summary>
        /// This name differs from T_NetWorkPrg only in the case of one letter, and C# treats the
        /// two as different types. Here ip, netmask and gateway are UInt32, alongside a separate
        /// Old_ip.
        /// </summary>
        public struct T_NetworkPrg
        {
            public UInt32 Old_ip;
            public UInt32 ip;
            public UInt32 netmask;
            public UInt32 gateway;
            public UInt16 tcp_port;
            public UInt16 udp_portRx;
            /// <summary>
            /// Separate receive and transmit UDP ports, each 0 to 65535.
            /// </summary>
            public UInt16 udp_portTx;
        }

        /// <summary>
        /// I/O programming. CleanAirCurrent and FullScaleCurrent are UInt16. ThresholdType and
        /// TerminalMask carry length comments but are sized only where they are allocated.
        /// </summary>
        public struct T_NewIOPrg
        {
            public UInt16 ResetTime;
            public UInt16 DelayCO;
            public byte ModesCO;
            public byte GasType;
            public T_InputOptionMicro InputOptionMicro;

            public UInt16 CleanAirCurrent;
            public UInt16 FullScaleCurrent;
            public T_Current Current;
            public T_ThresholdType[] ThresholdType; /* uint8_t MAX_TERMINAL_NUM; */

            public T_TerminalCommands TermCmd;
            public T_TerminalCommandsMode CmdMode; /* uint8_t MAX_TERMINAL_NUM; */

            public T_SignalMask SignalMask; /* DESCR_1_5C */
            public byte[] TerminalMask; /* MAX_ZONES */
        }

        /// <summary>
        /// Node capability flags, each stored as a byte.
        /// </summary>
        public struct T_NodeCfg
        {
            public byte HasIdanet;
            public byte HasHornet;
            public byte HasFPMCPU;
            public byte HasFPAM;
            public byte IsGateway;
            public byte Presence;
        }

        /// <summary>
        /// Per-node aggregate of all programming. Assigning a T_Nodo copies its struct members, but
        /// every array and List member stays shared, so editing nodeCopy.Zone[0] changes the
        /// original too. Elements of the array members can be edited in place through the array
        /// indexer. Elements of the List members cannot, because the List indexer returns a copy.
        /// </summary>
        public struct T_Nodo
        {
            public T_OntruimingAlarmPrg OntruimingAlarmPrg;
            public T_InternalExternalAudioChannel[] InternalChannel;
            public T_InternalExternalAudioChannel[] ExternalChannel;
            public bool MixerActive;
            public string FW_MODULO;
            public T_CCCOm CCCom;
            public int MyDNS;
            public UInt32 Checksum;
            public byte[] UnlockCode;
            public byte[] GUIStyle;
            public string MODELLO;
            public string WarningNodo;
            public string Pin_Panel;
            public T_CpuBck cpuBck;
            public T_RepeaterConfiguration[] Repeater;
            public T_RepeaterConfiguration RepeaterIAS;
            public T_ActionList ActionList;

            public T_AudioSectorPrg[] AudioSector; /* MAX_AUDIO_SECTOR */
            public T_ActionIASPRG[] ActionIAS; /* SYSTEM002_MAX_ACT */
            public T_PanelPrg Panel;
            public bool IsPresente;   // nodo presente NO Sempre PRESENTE      
            /// <summary>
            /// As a bool, false stands for the 0 case and true for the 1 case of the comment.
            /// </summary>
            public bool Type;         // 0 panel 1 Ergo
            public T_ZonaPrg[] Zone;
            public T_GroupPrg[] Gruppi;
            public T_GroupPrg[] GruppiIAS;

            /// <summary>
            /// Most groupings come in a plain and an IAS member, as with Gruppi and GruppiIAS or
            /// GrupList and GrupListIAS. Some pairs differ in type, for example CodiciList against
            /// the CodiciIAS array and Img array against the single ImgIAS, so plain and IAS code
            /// cannot be merged blindly.
            /// </summary>
            public T_GroupMatrix[] GrupMatrix;
            public T_GroupList[] GrupList;
            public T_MyGroupList[] MyGrupList;
            public T_GroupList[] GrupListIAS;
            public T_MyGroupList[] MyGrupListIAS;

            public T_Timers[] Timers;
            public T_Timers[] TimersIAS;
            public T_triggerprg[] Triggers;
            /// <summary>
            /// Three loggers are kept side by side. Logger and LoggerDiCentrale share the type
            /// T_EventLogger, while LoggerIAS uses T_EventLoggerIAS.
            /// </summary>
            public T_EventLogger Logger;
            public T_EventLogger LoggerDiCentrale;
            public T_EventLoggerIAS LoggerIAS;
            public T_CodeList CodiciList;
            public T_Code[] CodiciIAS;
            public T_HornetPrg Hornet;
            public T_CanStatus CanStatus;
            public T_CanStatus CanStatusIAS;
            public T_FestivePrg[] Festivita;
            public T_LoopModulePrg[] LoopModulePrg; /*  uint8 MAXLOOP */
            public T_NacModulePrg[] NacsModule;
            public T_16_IO_ModulePrg[] IOModule16;
            public T_PSUModulePrg[] PSUModule;
            public T_LedModulePrg[] LedModule;
            /// <summary>
            /// Led modules are held both as an array and as a single compact record. The same
            /// pattern appears for the dialer (Dialer, Dialer4G, DialerCompact) and for
            /// extinguishing (Extinguish against ExtinguishCompact).
            /// </summary>
            public T_LedModuleCompactPrg LedModuleCompact;
            public T_Relay_ModulePrg[] RelayModule;
            public T_FilterAcceptEvent[] FilterAcceptEvent;
            public T_EquationPrg[] Equation;  /*  uint8 MAX_EQUATION */
            public T_EquationPrg[] EquationIAS;    /*  uint8 MAX_EQUATION */
            public T_UpdateCanModule UpdateCanModule;
            public T_RemoteDialPrg Dialer;
            public T_RemoteDial4GPrg Dialer4G;
            public T_RemoteDialCompactPrg DialerCompact;
            public T_ExtinguishModulePrg[] Extinguish; /* MAX_EXT */
            public T_ExtinguishCompactPrg ExtinguishCompact;
            public T_ListVocalMsg Messaggi;
            public T_LanPrg Lan;
            public T_PeriodicActionPrg[] PeriodicAction;
            /// <summary>
            /// The IAS periodic actions use a different element type from PeriodicAction,
            /// T_PeriodicActionAudioPrg.
            /// </summary>
            public T_PeriodicActionAudioPrg[] PeriodicActionIAS;
            public T_IMG[] Img;  /*  Indici Immagini Periferiche */
            public T_IMG ImgIAS;     /*  Indici Immagini IAS */
            public T_CustomDisplay[] Display; /* MAX_CUSTOM_DISPLAY */
            public T_Map Map;
            public t_telecamere_onvif[] TelecamereOnvif;
            public T_SnapshotInfo[] SnapshotInfo;
            public T_FPMnull[] FPMnull;
            public UInt32 FaultDataPrg;
            public T_DaylightSavingItem[] DaylightSavingItem;
            /// <summary>
            /// Both checklist variants are stored on the node, each independent of the other.
            /// </summary>
            public T_ListaControlloInizialePrg ListaControlloInizialePrg;
            public T_ListaControlloInizialeBPrg ListaControlloInizialeBPrg;
            /// <summary>
            /// Each BACnet list is null until created. To change a field of a stored struct, read
            /// the element, change it and store it back, because the List indexer returns a copy.
            /// </summary>
            public List<T_Bacnet_lsp> Bacnet_lsp;
            public List<T_Bacnet_lsz> Bacnet_lsz;
            public List<T_Bacnet_bi> Bacnet_bi;
            public List<T_Bacnet_bo> Bacnet_bo;
            /// <summary>
            /// A raw byte table whose length is given only in the comment. Nothing here checks that
            /// an assigned array has that size.
            /// </summary>
            public byte[] BmsPrg;  /* BMS002_BMS_TABLE_ARRAY_SIZE == 996 */
            public byte[] BmsPrgIAS;  /* BMS002_BMS_TABLE_ARRAY_SIZE */
            public T_MimicPrg[] MimicPrg;
            public T_BessPrg[] BessPrg;
            public T_CloudParametersPrg CloudParametersPrg;
            public T_CloudParametersPrgCOMPACT CloudParametersPrgCOMPACT;
            public T_CustomDisplay DisplayIAS; /*  Display principale di IAS */
            public T_IFAMEVACModulePrg IFAMEVACModulePrg;
            public T_IFAMIDANETModulePrg IFAMIDANETModulePrg;
            public T_IFAMAMPModulePrg[] IFAMAMPModulePrg;
            public T_IFAMFFTModulePrg[] IFAMFFTModulePrg;
            public T_PanelFPAMPrg PanelFPAMIAS;
            public T_AudioZonePrg[] AudioZone;
            public UInt16 SystemZonesNum;
            public UInt16 SystemSectorsNum;
            public Int32 UltraType;
            public T_FlashMexDescriptor STIPA;
            public T_FlashMexDescriptor[] AudioFile;
            public T_SdMexDescriptor[] SdAudioFile;
            /// <summary>
            /// FPMCPU_present and FPAM_present are bools apart from the byte flags HasFPMCPU and
            /// HasFPAM in T_NodeCfg. Nothing in these declarations links them.
            /// </summary>
            public bool FPMCPU_present;
            public Int32 FPMCPU_canale;
            public bool FPAM_present;
            public T_InimEvacPrg InimEvacPrg;

            // Pagers

            public T_PagersConfig PagersConfig;
            /// <summary>
            /// Line A and line B pagers each have their own array and their own labels, and each
            /// array is allocated separately.
            /// </summary>
            public T_PagerPrg[] LineAPagerPrg;      /* MAX_PAGERS_NUM */
            public T_PagerPrg[] LineBPagerPrg;      /* MAX_PAGERS_NUM */
            public T_LinePagerLabels LineAPagerLabels;
            public T_LinePagerLabels LineBPagerLabels;

            public T_NodeCfg[] NodeCfg;
            public T_ManEmergPrg ManEmergPrg;
            public T_NetWorkIASPrg NetWorkIASPrg;     /*  Campi Rete IAS */
            public T_FirmaRom FirmaRomIAS;

            // Terminal/Mimic

            public T_TerminalPrg[] TerminalPrg;   /* MAX_MICRO_TERMINAL_NUM */
            /// <summary>
            /// Holds the terminal configuration as a single record. RelePrg reuses the
            /// T_TerminalPrg type as one record rather than an array.
            /// </summary>
            public T_TerminalCfg TerminalCfg;   /* Parametri di cfg del terminale */
            public T_TerminalPrg RelePrg;
            public T_ExpansionPrg[] ExpansionPrgs;
            public T_RealTimeGasListPrg[] RealTimeGasListPrg;
        }

        /// <summary>
        /// NTP settings: a 32-bit refresh value and the server name as raw bytes, whose length is
        /// given only by the comment.
        /// </summary>
        public struct T_NtpServiceCfg
        {
            public UInt32 refresh;
            public byte[] server; /* SERVER_LEN */
        }

        public struct T_NumtelOpt
        {
            public byte channel;
            public byte backupSMS;
        }

        /// <summary>
        /// SIA options are stored as separate bytes, one per setting, alongside LanBackup and
        /// canale.
        /// </summary>
        public struct T_NumtelOpt_Contact4G
        {
            public byte SIA_ZoneSet;
            public byte SIA_PointSet;
            public byte SIA_BlockSet;


            public byte SIA_EventLabel;
            public byte SIA_PointLabel;
            public byte SIA_ZoneLabel;
            public byte SIA_PanelLabel;
            public byte SIA_SendMac;
            public byte SIA_ModeAes;
            public byte SIA_Type;
            public byte LanBackup;
            public byte canale;
        }

        /// <summary>
        /// Mode is a byte that can hold more than the two values named in its comment. Mask is null
        /// until allocated.
        /// </summary>
        public struct T_OntruimingAlarmPrg
        {
            public byte TimeoutDisableEvac;
            public byte TimeoutReturnToEvac;
            public byte Mode;     //  Normal = 0, Alarm = 1
            public byte Selectable;
            public byte[] Mask; /*  MAX_ZONES_MASK_BYTE_LEN*/
        }

        public struct T_Option_IN_MIMIC
        {
            public byte L2Required;   // Livello Autenticazione
        }

        public struct T_Option_OUT_MIMIC
        {
            public byte BlinkIfFirst;
            public byte IgnoreForBlink;
            public byte IgnoreForBuzzer;
        }

        /// <summary>
        /// Dialer options. Flags is 16 bits wide, so up to 16 flags fit in it.
        /// </summary>
        public struct T_Options
        {
            public UInt16 DelayMissingPSTN;
            public byte CallAttempts;
            public byte RepeatMessage;
            public byte VolumeVoce;
            public byte VolumeDTMF;
            public byte VolumeToniIngPSTN;
            public UInt16 Flags;
        }

        /// <summary>
        /// Same as T_Options with DelayFaultGsm added. ushort and UInt16 are the same type, so the
        /// two Flags members have the same width.
        /// </summary>
        public struct T_Options4G
        {
            public UInt16 DelayMissingPSTN;
            public UInt16 DelayFaultGsm;
            public byte CallAttempts;
            public byte RepeatMessage;
            public byte VolumeVoce;
            public byte VolumeDTMF;
            public byte VolumeToniIngPSTN;
            public ushort Flags;
        }

        /// <summary>
        /// ESPA options, each held as a byte.
        /// </summary>
        public struct T_OptionsESPA
        {
            public byte AppendZoneLabel;
            public byte AppendPanelLabel;
            public byte DiscardEventLabel;
            public byte SupervisionType;
            public byte AppendPointAddress;
            public byte LangCode;
        }

        /// <summary>
        /// Each option is a byte rather than a packed bit.
        /// </summary>
        public struct T_OptionsLoopDevPrg
        {
            public byte FollowGuarded;
            public byte FollowTimer;
            public byte RepeatitionOutput;
            public byte NoIncRemoteNum;
            public byte LedAutoDrived;
            public byte RemoteBlink;
            public byte LedBlink;
            public byte Split;
        }

        public struct T_OutPattern
        {
            public UInt16 NacPattern;
            public byte Length;
        }

        public struct T_Output
        {
            public T_OutputSignals OutputSignals;
        }

        public struct T_OutputSignals
        {
            public T_ByBit ByBit;
            public byte ByByte;

        }

        /// <summary>
        /// PSU module settings. The first members match T_NacModulePrg, and the type adds
        /// mains-fault delay, two fan temperatures, the investigate-mode switch with its global
        /// time, and temp. MainsFaultDelay is a signed Int32.
        /// </summary>
        public struct T_PSUModulePrg
        {
            public T_BoardCfg BoardCfg;
            public byte CanChannel;
            public T_LinePrg[] NacPrg; /*  uint8 MAX_LINES_NUM */
            public T_NacPattern[] Pattern; /* uint8 MAX_PATTERNS_NUM */
            public Int32 MainsFaultDelay;
            public byte FanActivationTemperature;
            public byte FanRestoreTemperature;
            public byte Arbitraggio;
            public byte InvestigateMode;        //  Abilitazione Investigate Mode
            public UInt16 SystemInvestigateTime;/*  Timer Globale di Centrale per Investigate Mode */
            public UInt16 temp;
        }

        /// <summary>
        /// Volume, filter and beep priorities are coded as the small numbers listed beside each
        /// member. Other byte values are not named here.
        /// </summary>
        public struct T_PagerConfig
        {
            public byte Unused;                 //  x padding
            public byte Volume;                 //  0->  -4dB 1->   0dB 2->  +4dB
            public byte UseSpeechFilter;        //  0-> No Filter 1-> filtro Vocale
            public byte StandardPriority;       //  0->No Beep 1->1 Beep 2->Continuos Beep
            public byte EmergencyPriority; //  0->No Beep 1->1 Beep 2->Continuos Beep
        }

        /// <summary>
        /// Type, ZoneMask and Source describe one pager key. ZoneMask is a separate array for each
        /// key and is null until allocated.
        /// </summary>
        public struct T_PagerKey
        {
            public byte Type;   //  8 Bit[0..7] Bin
            public byte[] ZoneMask; /*  Zone Abitilitate 128 Bit_Map ZONE_MASK_BYTE_LEN = 16 * MAX_PAGER_KEYS_NUM = 4 */
            public byte Source; /* Da dove viene la richiesta: 16 elementi Bin BIT_SLOT_0..15 */
        }

        /// <summary>
        /// One pager with its configuration and key array. The key count is set where Keys is
        /// allocated.
        /// </summary>
        public struct T_PagerPrg
        {
            public T_PagerConfig Config;
            public T_PagerKey[] Keys;  /* MAX_PAGER_KEYS_NUM */
        }

        /// <summary>
        /// The pager type arrays for line A and line B are separate and each is sized where it is
        /// created.
        /// </summary>
        public struct T_PagersConfig
        {
            public byte Unused;   //  x padding
            public byte[] LineAPagersTypes; /* ZONE002_SECTOR_NUM (16) */
            public byte[] LineBPagersTypes; /* ZONE002_SECTOR_NUM (16) */
        }

        /// <summary>
        /// Panel configuration shaped for marshalling. Under default marshalling IsPresente becomes
        /// a 4-byte Win32 BOOL, and Label becomes an inline buffer of 21 characters with at most 20
        /// characters of text.
        /// </summary>
        public struct T_PanelConfiguration
        {
            public Boolean IsPresente;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public String Label;
            /// <summary>
            /// ByValArray lays the array out inline with the fixed element counts given: 8 loop
            /// modules, 16 NAC modules and 16 relay modules.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public T_LoopModulePrg[] LoopModulePrg;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public T_NacModulePrg[] NacsModule;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
            public T_PSUModulePrg PSUModule;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
            public T_LedModulePrg LedModule;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public T_Relay_ModulePrg[] RelayModule;
        }

        /// <summary>
        /// FPAM panel data. Its Label is limited to 19 characters of text plus the terminator when
        /// marshalled. ActiveEvtPriority is sized only where it is allocated.
        /// </summary>
        public struct T_PanelFPAMPrg
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String Label;
            public UInt16 ClearSilenceTime;
            public byte RepeaterAddress;
            public T_FlagCentraleFPAM Flag;
            public byte[] ActiveEvtPriority;  /* ENUM_LAST_EVT_PRIORITY_MAX == 6 */
            public T_ExtraPrg Extra;
            public Int32 UltraType;
            public T_Info Info;
        }

        /// <summary>
        /// Zone-to-extinguishing and point-to-extinguishing links are held as arrays, plus one
        /// micro record.
        /// </summary>
        public struct T_PanelModule
        {
            public T_ZonaToExt[] ZoneToExt;
            public T_PointToExt[] PointToExt;
            public T_ZonaToExtMicro ZonaToExtMicro;
        }

        /// <summary>
        /// Seven GroupBy fields, for Ext, PreExt, AutoExt, ManualExt, ManualStop, ExternalStop and
        /// Fault, each pair a UInt16 group with a byte LevelBy field of the same suffix. After them
        /// come GroupToExt and four UInt16 ActionOn values.
        /// </summary>
        public struct T_PanelOnly
        {
            public UInt16 GroupByExt;
            public byte LevelByExt;
            public UInt16 GroupByPreExt;
            public byte LevelByPreExt;
            public UInt16 GroupByAutoExt;
            public byte LevelByAutoExt;
            public UInt16 GroupByManualExt;
            public byte LevelByManualExt;
            public UInt16 GroupByManualStop;
            public byte LevelByManualStop;
            public UInt16 GroupByExternalStop;
            public byte LevelByExternalStop;
            public UInt16 GroupByFault;
            public byte LevelByFault;
            public UInt16 GroupToExt;
            public UInt16 ActionOnExt;
            public UInt16 ActionOnPreExt;
            public UInt16 ActionOnAutoExt;
            public UInt16 ActionOnManualExt;
        }

        #endregion //<<<<<<<<<< Structures
    }
}
