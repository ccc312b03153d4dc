using System;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.CompilerServices;
using MetroFramework.Controls;
using Ionic.Zip;
using System.Runtime.InteropServices;

namespace PanelAnchise
{
    public partial class AnchiseGeneral
    {
        #region Nuove struct PanelPrg definitive
        /// <summary>
        /// Panel configuration.
        /// </summary>
        public struct T_PanelPrg
        {
            /// <summary>
            /// When marshalled, ByValTStr with SizeConst 20 gives a fixed 20-character buffer that
            /// ends in a terminator. At most 19 characters are kept, and longer labels are
            /// truncated.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            /// <summary>
            /// An array inside a struct is a reference. Copying T_PanelPrg copies that reference,
            /// so both copies share and change the same CustomerCodes and ActiveEvtPriority arrays.
            /// </summary>
            public byte[] CustomerCodes;
            public T_FlagCentrale Flag;
            public T_Info Info;
            public UInt16 ClearSilenceTime;
            public T_GasFlag GasFlag;
            public byte AfterExtinguishLockTime;
            public T_EvacuateMode EvacuateMode;
            public UInt16 RepeaterAddress;
            public byte[] ActiveEvtPriority;
            public byte Model;
            public T_FirmaRom FirmaRom;
            public byte AfterResetTime;
            public UInt16 SystemInvestigateTime;
        }

        /// <summary>
        /// Periodic action.
        /// </summary>
        public struct T_PeriodicActionFlag
        {
            /// <summary>
            /// Flag indicating if the periodic action is enabled.
            /// </summary>
            public byte Enabled;
            /// <summary>
            /// Flag indicating if the periodic action is executing.
            /// </summary>
            public byte Now;
        }

        //struttura che compone il programma
        //panello
        /// <summary>
        /// Periodic action program.
        /// </summary>
        public struct T_PeriodicActionPrg
        {
            /// <summary>
            /// Delay amount for periodic action activation (in seconds).
            /// </summary>
            public UInt16 Delay;
            /// <summary>
            /// Period for periodic action activation (in seconds).
            /// </summary>
            public UInt16 Period;
            /// <summary>
            /// Periodic action index.
            /// </summary>
            public UInt16 ActionIdx;
            /// <summary>
            /// Flags.
            /// </summary>
            public T_PeriodicActionFlag Flag;
        }

        /// <summary>
        /// This has the same Period and ActionIdx pair as T_PeriodicActionPrg, but no Delay and no
        /// enable or running flags. The two are separate types and nothing converts one into the
        /// other.
        /// </summary>
        public struct T_PeriodicActionAudioPrg
        {
            public ushort Period;
            public ushort ActionIdx;
        }


        /// <summary>
        /// Receiver configuration for remote dialing 4G
        /// </summary>
        public struct T_RemoteDial4GPrg
        {
            /// <summary>
            /// Action labels.
            /// </summary>
            [XmlIgnore()]
            public string[] ActionLabel;
            /// <summary>
            /// Vector of telephone numbers.
            /// </summary>
            public T_Contact4G[] NumTel;
            /// <summary>
            /// Vector of remote actions associated with telephone numbers.
            /// </summary>
            public T_RemoteCallActionPrg[] Action;
            /// <summary>
            /// Vector of remote SMS commands associated with the Action vector.
            /// </summary>
            public T_RemoteSmsCmd[] SmsCmdx;
            /// <summary>
            /// Credit check.
            /// </summary>
            public T_CreditCheck CreditCheck;
            /// <summary>
            /// Gsm configuration.
            /// </summary>
            public T_Gsm Gsm;
            /// <summary>
            /// GPRS configuration.
            /// </summary>
            public T_GPRS GPRS;
            /// <summary>
            /// Options for sending phone call.
            /// </summary>
            public T_Options4G Options;
            /// <summary>
            /// Daughter board configuration.
            /// </summary>
            public T_BoardCfg BoardCfg;
            /// <summary>
            /// SMS message 'head'.
            /// </summary>
            public T_Message_Head[] Message_Head;
            /// <summary>
            /// XmlSerializer skips ActionLabel, so it comes back null after an XML round trip. This
            /// array and the ones after it are written out.
            /// </summary>
            public T_Message_Body[] Message_Body;

            /// <summary>
            /// Each entry pairs a Label with a body. In a default entry both strings are null.
            /// </summary>
            public T_Sms_Test[] Sms;
            /// <summary>
            /// Channel to reach the dialler via ethernet.
            /// </summary>
            public AnchiseSerialTcpSetting CanaleDailer;
            /// <summary>
            /// Timeout for the generation of GSM fault.
            /// </summary>
            public byte RitardoGuastoGSM;
            /// <summary>
            /// Channel to reach the dialler from master towards other elements.
            /// </summary>
            public T_CommChannels CommChannels;
        }

        /// <summary>
        /// Configuration of the CBC receiver.
        /// </summary>
        public struct T_RemoteDialCompactPrg
        {
            /// <summary>
            /// The 4G variant has no Enrolled or Version field. Code that handles both receivers
            /// cannot read these values from T_RemoteDial4GPrg.
            /// </summary>
            public byte Enrolled;
            public byte Version;
            /// <summary>
            /// These three bytes carry no data in the shown code. They are still fields in
            /// declaration order, so removing or reordering them changes any layout that follows
            /// field order.
            /// </summary>
            public byte padding1;
            public byte padding2;
            public byte padding3;
            /// <summary>
            /// Vector of telephone numbers.
            /// </summary>
            public T_Contact[] NumTel;
            /// <summary>
            /// Vector of remote actions 
            /// </summary>
            /// associated with telephone numbers.
            public T_RemoteCallActionPrg[] Action;
            /// <summary>
            /// labels associated with remote actions
            /// </summary>
            public string[] ActionLabel;
            /// <summary>
            /// Vector of remote SMS commands associated with the Action vector.
            /// </summary>
            public T_RemoteSmsCmd[] SmsCmdx;
            /// <summary>
            /// Credit check.
            /// </summary>
            public T_CreditCheck CreditCheck;
            /// <summary>
            /// Gsm configuration.
            /// </summary>
            public T_Gsm Gsm;
            /// <summary>
            /// GPRS configuration.
            /// </summary>
            public T_GPRS GPRS;
            /// <summary>
            /// Options for sending phone call.
            /// </summary>
            public T_Options Options;
            /// <summary>
            /// Select serial port from which acquire informations about serial data
            /// </summary>
            public T_CommChannels CommChannels;
            /// <summary>
            /// SMS message 'head'.
            /// </summary>
            public T_Message_Head[] Message_Head;
            /// <summary>
            /// SMS message 'body'.
            /// </summary>
            public T_Message_Body[] Message_Body;

            /// <summary>
            /// This has the same test-message shape as in the other dialler structs.
            /// </summary>
            public T_Sms_Test[] Sms;
            /// <summary>
            /// Channel to reach the dialler via ethernet.
            /// </summary>
            public AnchiseSerialTcpSetting CanaleDailer;
        }

        /// <summary>
        /// Configuration of the different remote dialling.
        /// </summary>
        public struct T_RemoteDialPrg
        {
            /// <summary>
            /// Vector of telephone numbers.
            /// </summary>
            public T_RemoteNumTel[] NumTel;
            /// <summary>
            /// Vector of remote actions associated with telephone numbers.
            /// </summary>
            public T_RemoteCallActionPrg[] Action;
            /// <summary>
            /// Vector of remote SMS commands associated with the Action vector.
            /// </summary>
            public T_RemoteSmsCmd[] SmsCmdx;
            /// <summary>
            /// Credit check.
            /// </summary>
            public T_CreditCheck CreditCheck;
            /// <summary>
            /// Gsm configuration.
            /// </summary>
            public T_Gsm Gsm;
            /// <summary>
            /// GPRS configuration.
            /// </summary>
            public T_GPRS GPRS;
            /// <summary>
            /// Options for sending phone call.
            /// </summary>
            public T_Options Options;
            /// <summary>
            /// Daughter board configuration.
            /// </summary>
            public T_BoardCfg BoardCfg;
            /// <summary>
            /// SMS message 'head'.
            /// </summary>
            public T_Message_Head[] Message_Head;

            /// <summary>
            /// Message_Body is paired by name with Message_Head. Neither array has a fixed length
            /// here.
            /// </summary>
            public T_Message_Body[] Message_Body;

            public T_Sms_Test[] Sms;
            /// <summary>
            /// Channel to reach the dialler via ethernet.
            /// </summary>
            public AnchiseSerialTcpSetting CanaleDailer;
            /// <summary>
            /// Timeout for the generation of GSM fault.
            /// </summary>
            public byte RitardoGuastoGSM;
        }

        /// <summary>
        /// Dial presetting for remote 485
        /// </summary>
        public struct T_RemoteEvacPrg
        {
            /// <summary>
            /// This is an IPv4 address held as a 32-bit number, whereas AnchiseSerialTcpSetting
            /// keeps IPAddress as a string. This struct does not fix the byte order.
            /// </summary>
            public uint IP;
            public ushort Port;
            /// <summary>
            /// device type 
            /// </summary>
            public byte Type;
            /// <summary>
            /// As a byte, this cannot hold zone numbers above 255, unlike the UInt16 zone fields
            /// elsewhere.
            /// </summary>
            public byte ZoneNumber;
        }


        /// <summary>
        /// Configuration of the repeater. The repeater is a Panel with a particular function: is under the line of supervision of a Panel, behaves like expander, but reports to the main panel the events occurring in its expander.
        /// </summary>
        public struct T_RepeaterConfiguration
        {
            //da 11 a 31
            /// <summary>
            /// Label of the repeater.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string Label;
            /// <summary>
            /// Repeater configuration flags.
            /// </summary>
            public T_FlagRepeater Flag;
            /// <summary>
            /// Transitions accepted by the repeater.
            /// </summary>
            public T_FilterAcceptEvent[] FilterAcceptEvent;

            /// <summary>
            /// Repeater configuration.
            /// </summary>
            public T_PanelPrg Panel;//165,5
            /// <summary>
            /// Informations about snapshots that can be related to events
            /// </summary>
            public T_SnapshotInfo[] SnapshotInfo;
        }

        #endregion

        /// <summary>
        /// The enum is backed by byte, with values given by position: DYN_DNS is 0 and
        /// TALMENEX_DDNS is 3. Inserting or reordering members changes the stored numbers.
        /// </summary>
        public enum ddns_proto_t : byte
        {
            DYN_DNS,
            FREE_DNS,
            NO_IP_DNS,
            TALMENEX_DDNS,
        }

        /// <summary>
        /// NO_SSL is 0, STARTTLS is 1 and SSL is 2. These numbers are what gets stored, so keep the
        /// order.
        /// </summary>
        public enum T_SSL_Mode : byte
        {
            NO_SSL,
            STARTTLS,
            SSL
        }

        #region struct

        /// <summary>
        /// This mask is sixteen bits wide, whereas AddressMask in T_SmartLevelPrg is a single byte.
        /// </summary>
        public struct T_Smart485InPrg
        {
            public ushort AddressMask;
        }

        //10 byte
        public struct T_TWA
        {
            public byte TWA_Mode;           //@0 TWA_MANUAL, TWA_AUTOMATIC
            public byte ClearOnReset;
            public byte Timer;
        }

        public struct T_ThresholdsGas
        {
            /// <summary>
            /// With XmlIgnore the thresholds are left out of XML output and are null after
            /// deserialising. Only the three TwaType bytes survive.
            /// </summary>
            [XmlIgnore()]
            public ushort[] Value;	 // i tre valori di soglia concordati (C_CO, C_CH4, C_TGV la cui unita' di misura e' il PPM, 0 - 603
            public byte TwaType1;
            public byte TwaType2;
            public byte TwaType3;
        }

        public struct T_UIValue
        {
            /// <summary>
            /// MaxValue is unsigned and MinValue is signed, so only the minimum can be negative.
            /// MaxValue reaches 65535, and MinValue runs from -32768 to 32767.
            /// </summary>
            public ushort MaxValue;
            public short  MinValue;
            public byte   Unit; // [T_ppm, T_percent, T_lel]
        }

        public struct T_RealTimeGasListPrg
        {
            public byte Panel;
            public byte Point;
            /// <summary>
            /// This label has no size limit here, unlike the labels marked ByValTStr.
            /// </summary>
            public string Label;
            public T_UIValue UIValue;
            public T_ThresholdsGas Thresholds;
        }

        //Struttura usata per trasferire errori grammaticali da parte del modulo
        //dimensione max 254 byte
        public struct T_PassingByLoopCmd
        {
            // Loop command array
            public byte[] Data;
        }

        public struct T_PassingByMemory
        {
            /// <summary>
            /// Address spans 0 to 65535.
            /// </summary>
            public UInt16 Address;
            /// <summary>
            /// number of byte to transfert. If ==0 transfer is closed
            /// </summary>
            public UInt16 NumByte;
            public byte[] Data;
        }

        public struct T_PassingByDirty
        {
            public UInt16[] Data;

        }

        /// <summary>
        /// This is an ordinary struct, not an overlay. The three payloads sit side by side and
        /// nothing in it records which one is in use.
        /// </summary>
        public struct T_PassingBytes
        {
            public T_PassingByLoopCmd ByLoopCmd;
            public T_PassingByMemory ByMemory;
            public T_PassingByDirty ByDirty;
        }

        public struct T_PassingOptions
        {
            public byte Loop;
            public byte TBD;
        }
        public struct T_PassingCmd
        {
            public byte Status; //vedi i T_PASSING_*
            public T_PassingOptions PassingOptions;
            public UInt16 Command;
            public byte[] Address;
            public T_PassingBytes Bytes;
            /// <summary>
            /// As a byte this holds 0 to 255. Incrementing past 255 in an unchecked context wraps
            /// it to 0.
            /// </summary>
            public byte ErrorCounter;
            public byte ByteCounter;
        }

        /// <summary>
        /// Aree in funzionamento
        /// </summary>
        public struct T_Smart485InGroups
        {
            public UInt16 SilenceInGroups;
            public UInt16 OffDIalerInGroups;
            public UInt16 ResetInGroups;
            public UInt16 TestDialerInGroups;
            public UInt16 ExtinguishmentOutGroups;
            public UInt16 SilenceOutGroups;
            public UInt16 OffDialerOutGroups;
            public UInt16 DialerOnOutGroups;
            /// <summary>
            /// uscita ruota fonica guasto
            /// </summary>
            public UInt16 FaultOutGroups;
            public UInt16 ResetOutGroups;
            /// <summary>
            /// XmlArrayItem writes each element as a ByShort element inside the array's element.
            /// </summary>
            [XmlArrayItem("ByShort", typeof(UInt16))]
            public UInt16[] ByShort;
        }
        

        public struct T_SIAFlags
        {
            /// <summary>
            /// Several flags share this one byte, as the names listed show. Period, by contrast, is
            /// 16 bits.
            /// </summary>
            public byte SIAFlags;//SIAFLG_TESTTIMER|SIAFLG_TESTTIMER_TYP|SIAFLG_RECONPOSTALARM|SIAFLG_MANCATO_SYSCK|SIA_MODE|SIA_MODE_TYP
            public UInt16 Period;
            public byte SIA_type;//DUAL_DIALLER,SOLO_DIALLER,SOLO_DIALLER_ON_SEPARATE_LINE
        }

        /// <summary>
        /// Configurazione della scheda di interfaccia CE 485.
        /// </summary>
        public struct T_RemoteNumTel
        {
            /// <summary>
            /// Label associata al numero di telefono.
            /// </summary>
            [XmlIgnore()]
            public string Label;
            /// <summary>
            /// Numero telefonico codificato a 4 bit (un telefono ha massimo 16 numeri codificati).
            /// </summary>
            public byte[] Numero;
            /// <summary>
            /// Codice cliente.
            /// </summary>
            public byte[] CodCliente;
            /// <summary>
            /// Tipo di chiamata per il numero: SMS/VOICE/SI4X2/C.A.
            /// </summary>
            public byte Tipo;
            /// <summary>
            /// Definisce se deve rispondere alle chiamate entranti (SI o communque DEVE restare SPENTA sulla CE485)
            /// </summary>
            public byte ActionOnRecognized;

            public byte Opzioni;
        }

        /// <summary>
        /// Configurazione dei timers.
        /// </summary>
        public struct T_Timers
        {
            /// <summary>
            /// Label associata al timer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            /// <summary>
            /// Fascia oraria 1.
            /// </summary>
            public T_FasciaOraria Fascia1;
            /// <summary>
            /// Fascia oraria 2.
            /// </summary>
            public T_FasciaOraria Fascia2;
            /// <summary>
            /// Giorno data speciale.
            /// </summary>
            public byte Day;
            /// <summary>
            /// Mese data speciale.
            /// </summary>
            public byte Month;
            /// <summary>
            /// Anno data speciale.
            /// </summary>

            public byte Year;
            /// <summary>
            /// Giorni soggetti al timer.
            /// </summary>
            public T_DayOfWeekTimer DayOfWeek;
            /// <summary>
            /// Indice dell'azione associata alla partenza di timer.
            /// </summary>
            public UInt16 StartActionId;
            /// <summary>
            /// Indice dell'azione associata all'arresto di timer.
            /// </summary>
            public UInt16 StopActionId;
        }

        /// <summary>
        /// Configurazione dell'invio di eventi in formato SIA.
        /// </summary>
        public struct T_SIAIP_CODE
        {
            /// <summary>
            /// Valori del codice SIA.
            /// </summary>
            public string CODE;
            /// <summary>
            /// Descrizione del codice SIA.
            /// </summary>
            public string LABEL;
            /// <summary>
            /// Descrizione aggiuntiva del codice SIA.
            /// </summary>
            public string INFO;
        }

        /// <summary>
        /// Azione di chiamata remota.
        /// </summary>
        public struct T_RemoteCallActionPrg
        {
            /// <summary>
            /// Maschera dei numeri a cui spedire la stessa azione.
            /// </summary>
            public UInt32 MaskNumeri;
            /// <summary>
            /// Corpo azione.
            /// </summary>
            public T_BodyActionPrg BodyAction;
            /// <summary>
            /// Messaggi vocali.
            /// </summary>
            public byte[] MessaggiVocali;
            /// <summary>
            /// Azione nel caso di programmazione SMS in uscita.
            /// </summary>
            public byte IdxSms;
        }


        public struct T_REPORT_INT
        {
            public byte[] File;
            public string Int1;
            public string Int2;
            public string Int3;
            public string Int4;
            public string Int5;
        }


        /// <summary>
        /// Configurazione della scheda di interfaccia D4P.
        /// </summary>
        public struct T_RemoteSmsCmd
        {
            
            public byte[] Text;
            /// <summary>
            /// Indice dell'azione legata all'sms corrispondente.
            /// </summary>
            public byte Action;
        }

        /// <summary>
        /// Configurazione del sensore SmartLevel.
        /// </summary>
        public struct T_SmartLevelPrg
        {
            /// <summary>
            /// Ultimi 7 bit dell'indirizzo del sensore Smart-Lvl.
            /// </summary>
            public byte AddressMask;
            /// <summary>
            /// Campo non usato.
            /// </summary>
            public byte Dummy;
        }

        /// <summary>
        /// Messaggio SMS di test.
        /// </summary>
        public struct T_Sms_Test
        {
            public string Label;
            public string body;
        }

        #region report


        /// <summary>
        /// Configurazione di un'uscita da stampante
        /// </summary>
        public struct T_SdMexDescriptor
        {
            public byte Type;
            /// <summary>
            /// nn usato
            /// </summary>
            public byte[] dummy;
            /// <summary>
            /// Label uscita
            /// </summary>
            public string Label;
            /// <summary>
            /// Corpo uscita
            /// </summary>
            public byte[] body;
        }

        #endregion




        /// <summary>
        /// Information of a firmware
        /// </summary>
        public struct T_TerminalCfg
        {
            public byte[] type;
        }
        /// <summary>
        /// Information of commands for external terminal
        /// </summary>
        public struct T_TerminalCommands
        {
            public Byte TerminalCommands;
        }
        /// <summary>
        /// Information of commands for external terminal
        /// </summary>
        public struct T_TerminalCommandsMode
        {
            public byte TerminalCommandsMode;
        }

        /// <summary>
        /// configurazione di un dispositivo loop plus
        /// </summary>
        public struct T_TipoDevice
        {
            /// <summary>
            /// 0 - 1
            /// </summary>
            public byte Input;
            /// <summary>
            /// 0 - 1			
            /// </summary>
            public byte Ouput;
            /// <summary>
            /// 0 - 3
            /// </summary>
            public byte Sensitivity;
        }

        #region prg
        /// <summary>
        /// Sequential layout with three UInt16 fields gives a 6-byte block with no padding: Open at
        /// offset 0, Alarm at 2 and Short at 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct T_Prg_Ext_In
        {
            /// <summary>
            /// ms soglia inizio zona aperta/ame Extension_Start
            /// </summary>
            public UInt16 Open;
            /// <summary>
            /// ms soglia di allarme
            /// </summary>
            public UInt16 Alarm;
            /// <summary>
            /// ms soglia di corto
            /// </summary>
            public UInt16 Short;
        }

        #endregion


        public struct T_Parameters
        {
            public byte NoSupervision;
            public byte Inverted;
        }

        /// <summary>
        /// Configurazione dell'ingresso esterno della scheda di espansione 16i/o. Le soglie di corto e di zona aperta sono simmetriche
        /// fra loro. Le soglie di allarme e di zona aperta possono anche avere valenza logica invertita, ossia, all'atto dell'ingresso in condizione
        /// di allarme dell'i/o il Panel segnala Ripristino, all'atto dell'uscita dalla condizione di allarme il Panel segnala Allarme.
        /// </summary>
        public struct T_Prg_Ext_Out
        {
            /// <summary>
            /// T_Threshold holds only Open and Short. Unlike T_Prg_Ext_In, there is no alarm
            /// threshold here.
            /// </summary>
            public T_Threshold Threshold;
            /// <summary>
            /// Delay di trasmissione
            /// </summary>
            public UInt16 Delay;
            /// <summary>
            /// Durata dell'uscita in impulsiva.
            /// </summary>
            public UInt16 Endurance;
            public T_Parameters Parameters;
        }


        #region CAN
        public struct T_UpdateCanModule
        {
            public int REQ_CAN_NAC_UPDATE;
            public int REQ_CAN_LOOP_DEV_UPDATE;
            public int REQ_CAN_LOOP_PHY_UPDATE;
            public int REQ_CAN_LOOP_PAR_UPDATE;
            public int REQ_CAN_RELE_PAR_UPDATE;
            public int REQ_CAN_16IO_PAR_UPDATE;
        }

        #endregion

        //Contiene info su un singolo CCTV target
        [StructLayout(LayoutKind.Sequential)]
        public struct T_SnapshotInfo
        {
            /// <summary>
            /// With default sequential packing, IP sits at offset 0, Port at 4 and Zone at 6, and
            /// the six bytes from Cluster to Preset occupy 8 to 13. The 14 bytes are padded to 16
            /// to keep 4-byte alignment.
            /// </summary>
            public UInt32 IP;	// big endian
            public ushort Port;		// >= 1024 

            /// <summary>
            /// begin of optional fields
            /// nel caso si escluda la non compilazione dei campi zone o modulo e punto impostare a:
            /// zona = 0xFFFF
            /// cluster == 0xFF
            /// panel == 0xFF
            /// block == 0xFF
            /// point == 0xFF
            /// per la gestione da usare async con il database per gli snapshot see AnalogConfigForm, CommandForm, FormSinottici
            /// //end of optional field
            /// </summary>
            public UInt16 Zone;	// da C_NUM_MAX_ZONE(1000)*5 * C_NUM_MAX_PANEL(10) * C_NUM_MAX_CLUSTER(50) *
            public byte Cluster;	// se 0 retrofitted i.e. old syntax "zone" otherwise 1÷50

            public byte Panel;
            public byte Block;
            public byte Point;		// 0 xx someting else than TMP/s analog loop snapshot
            public byte Camera;
            public byte Preset;
        }



        //REPEATER

        /// <summary>
        /// Informazione di stato per una pagina dell'anteprima.
        /// </summary>
        public struct T_RepeaterOf
        {
            /// <summary>
            /// Numero di cluster a cui appartiene.
            /// </summary>
            public byte Cluster;
            /// <summary>
            /// numero di panel in ordine
            /// </summary>
            public byte Panels;
        }

        //RISER




        public struct T_RiserPrg
        {
            public UInt16 OpenThreshold;
            public UInt16 OffHookThreshold;
            public byte LoopWired;
            public byte unused;
        }



        public struct T_RiserPanelPrg
        {
            public string Label;
            public T_RiserPanelPrgFlags Flags;
        }
        public struct T_RiserPanelPrgFlags
        {
            public byte Enrolled;
        }




        #region NEW
        /// <summary>
        /// This has the same fields as T_Relay_ModulePrg except Arbitraggio. The two are distinct
        /// types and do not convert into each other.
        /// </summary>
        public struct T_ReleModulePrg
        {
            public T_BoardCfg BoardCfg;
            public byte CanChannel;
            public T_CommonLinePrg[] RelePrg;
            public T_NacPattern[] Pattern;
        }
        public struct T_Relay_ModulePrg
        {
            public T_BoardCfg BoardCfg;
            public byte CanChannel;
            public T_CommonLinePrg[] RelePrg;
            public T_NacPattern[] Pattern;
            /// <summary>
            /// This is the only field that T_ReleModulePrg lacks.
            /// </summary>
            public byte Arbitraggio;
        }

        #endregion





        public struct T_WebServiceCfg
        {
            public byte[] user;

            public byte[] pass;
        }
        /// <summary>
        /// Configurazione di una zona online
        /// </summary>
        public struct T_ZonaToExt
        {
            public UInt16 Zona;
            public byte Number;
        }

        /// <summary>
        /// Here zones are given as a byte array, whereas T_ZonaToExt holds a single UInt16 zone
        /// number.
        /// </summary>
        public struct T_ZonaToExtMicro
        {
            public byte[] ZonaMask;
            public byte Number;
        }



        /// <summary>
        /// Configurazione di una zona.
        /// </summary>
        public struct T_ZonaPrg
        {
            /// <summary>
            /// Label di zona.
            /// </summary>
            [XmlIgnore()]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
            public string Label;
            /// <summary>
            /// Tempo di preallarme associato alla zona, sensato solo se non ci sono I/O della central unit o del pannello con l'uscita impostata in tal senso: in tal caso il tempo di preallarme programmato in quell'uscita viene prioritizzato rispetto a questo inserito in zona.
            /// </summary>
            public UInt16 PreAlarmTime;
            /// <summary>
            /// Tempo di riconoscimento associato alla zona, sensato solo se non ci sono I/O della central unit o del pannello con l'uscita impostata in tal senso: in tal caso il tempo di riconosimento programmato in quell'uscita viene prioritizzato rispetto a questo inserito in zona.
            /// </summary>
            public UInt16 RecognizeTime;
            /// <summary>
            /// Configuratori di zona.
            /// </summary>
            public T_FlagsZone Flags;
            /// <summary>
            /// Configuratori di zona.
            /// </summary>
            public byte BypassZone;
            /// <summary>
            /// Configuratori di zona.
            /// </summary>
            [XmlIgnore()]
            public byte ClearAir;
        }

        /// <summary>
        /// Vettore di configurazione delle zone.
        /// </summary>
        public struct T_ZonePrg
        {
            /// <summary>
            /// When marshalled, Zona must hold exactly 1000 entries; an array of any other length
            /// makes the marshaler throw. Each entry's Label keeps at most 20 characters, because
            /// its ByValTStr size is 21.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
            public T_ZonaPrg[] Zona;
        }

        /// <summary>
        /// Informazioni sui flag gruppo (logica comune).
        /// </summary>
        public struct T_flags_Group
        {
            /// <summary>
            /// Abilitazione della zona come puntatore del gruppo.
            /// </summary>
            public byte enabled;
            /// <summary>
            /// Abilita il fascio lampeggiante associato al gruppo.
            /// </summary>
            public byte HornetGroup;
            /// <summary>
            /// Abilita il fascio lampeggiante inverso associato alpunto, con specifico per il cluster programmato dal vettore di luoghi.
            /// </summary>
            public byte ClusterGroup;
            /// <summary>
            /// Dal firmware 731, specifica per questa area speciale il pilotaggio dell'atigua funzione lampeggia remoto (add 04/09/2013)
            /// </summary>
            public byte LampDimmer;
            /// <summary>
            /// Impedisce la segnalazione di spento dal pannello sulle aree.
            /// </summary>
            public byte force_deactivation;

            public byte Protected;
            /// <summary>
            /// Per la lampada SPEC FLG_GRP_ACTIVE_LAMP_FUNCTEST Consente di farle partire il test della lampada in funzione
            /// </summary>
            public byte LampFuncTest;
            /// <summary>
            /// Per la lampada SPEC FLG_GRP_ACTIVE_LAMP_BATTTEST Consente di farle partire il test della lampada in batteria
            /// </summary>
            public byte LampBattTest;
            /// <summary>
            /// Per la lampada SPEC FLG_GRP_ACTIVE_LAMP_RESTMODE Dimensionamento del flash in funzione
            /// </summary>
            public byte LampRestMode;
        }

        public struct T_flags_PSUModule
        {
            public byte Enrolled;
        }
        public struct T_flags_logger
        {
            public byte Rolled;
            public byte Sequence;
            public byte LoopsInAlarmMode;

        }
        public struct T_lista_giorni_festivi
        {
            /// <summary>
            /// This uses the same 20-character buffer as the other labels: 19 characters plus the
            /// terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            /// <summary>
            /// Maschera dei giorni della settimana dei giorni festivi.
            /// </summary>
            public byte GiornoSettimana;
            /// <summary>
            /// giorno del mese in cui lavorare come festivo
            /// </summary>
            public byte GiornoMese;
            /// <summary>
            ///  mese in cui lavorare come festivo
            /// </summary>
            public byte Mese;
            /// <summary>
            /// anno in cui lavorare come festivo
            /// </summary>
            public byte Anno;

            public byte Durata;
        }

        /// <summary>
        /// Strutturazione della registrazione.
        /// </summary>
        ///<param name="SerialNumeber">seriale del modulo</param>
        ///<param name="Father">Previlegi che lo strumento ha su altri</param>
        ///<param name="Logical">Punto che lo strumento sta comandando</param>
        ///<param name="Type">Tipo di strumento:Low Voltage PSU, Remote e anche Loop, ecc</param>
        ///<param name="disegnato">Che il dispositivo sia stato gia posizionato e disegnato nelle posizioni del grid, di zoom!=100</param>
        ///<param name="Posizione">Posizione che il dispositivo ha sul grid a zoom=100 nella forma (y1,x1;y2,x2) e cvs sarebbero le coordinate 
        ///separate da: (y1/100*smartUtils1.Height)+","+(x1/100*smartUtils1.Width)+";"+(y2/100*smartUtils1.Height)+","+(x2/100*smartUtils1.Width)</param>
        ///<param name="byByte">Info variabili in funzione del tipo di prodotto</param>
        public struct T_tppoint
        {
            /// <summary>
            /// This is marshalled as exactly four bytes. An array of any other length makes the
            /// marshaler throw.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Address;
            public byte Father;
            public byte Logical;
            public byte Type;
            /// <summary>
            /// By default a bool field marshals as a 4-byte Win32 BOOL, not as a single byte.
            /// </summary>
            public bool disegnato;
            /// <summary>
            /// This is plain text. Nothing here checks it against the coordinate format described
            /// above.
            /// </summary>
            public string Posizione;
            public UInt32 SerialNumeber;
            public byte byByte;
        }

        public struct T_TpPoint
        {
            /// <summary>
            /// This is fixed at 241 entries when marshalled, so the array must have exactly that
            /// length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 241)]
            public T_tppoint[] Tpoint;
            //Tipo richiesta corrente
            public byte Phase;
            //selezione corrente
            public byte Current;
            //indice di richiesta corrente
            public byte Idx;
            //contatore errori
            public byte ErrorCounter;
        }

        /// <summary>
        /// Pack = 1 removes all padding, and CharSet.Ansi stores Label as single-byte characters.
        /// The size is Label 20, plus Event_start, Event_stop, Panel and Cluster at 4, Zona 4,
        /// Punto 3, Uscita 2 and Option 3, for 36 bytes in total.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct T_triggerprg
        {
            /// <summary>
            /// The nested type declarations take no space. Only the fields Zona, Punto, Uscita and
            /// Option do.
            /// </summary>
            public struct zone
            {
                public UInt16 Start;
                public UInt16 End;
            }
            public struct point
            {
                public byte Block;
                public struct address
                {
                    public byte Start;
                    public byte End;
                }
                public address Address;
            }
            public struct out_to_activate
            {
                public byte block;
                public byte address;
            }
            public struct Options
            {
                public byte Mode;
                public byte ActivationEvt;
                public byte Signal;
            }
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public byte Event_start;
            public byte Event_stop;
            /// <summary>
            /// Panel and Cluster are declared in one statement but laid out as separate bytes,
            /// Panel first.
            /// </summary>
            public byte Panel, Cluster;
            public zone Zona;
            public point Punto;
            public out_to_activate Uscita;
            public Options Option;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct T_TriggerPrg
        {
            /// <summary>
            /// There are 500 entries of 36 bytes each, so the array alone marshals to 18000 bytes
            /// and must contain exactly 500 items.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
            public T_triggerprg[] Trigger;
        }
        /// <summary>
        /// With no StructLayout attribute, default alignment applies: itype at offset 0, one
        /// padding byte, then ivalue at 2, for four bytes in total.
        /// </summary>
        public struct t_equation_item
        {
            public byte itype;
            public ushort ivalue;
        }
        public struct T_VocalMsg
        {
            public byte[] ArrayMsg;
            public string Msg;
        }

        #region params

        public struct T_WWO_Prg
        {
            public byte Dummy;
        }
        #endregion
        public struct T_User
        {
            public int IDUser;
            public string Username;
            public string Password;
            public string Pin_Panel;
            public string LVLUSER;
            //livello utente di software
            public string Level_SW;
            //affiliazione
            public string RQP;
            /// <summary>
            /// isPresent is false in a default-constructed value.
            /// </summary>
            public bool isPresent;
        }

        /// <summary> stuttura per la gestione della dsponibilita solo big endian address bit index idx = address - 1
        /// //[bit 0]i/o address available i.e the i/o address is physically mounted on a textread //[bit 1]i/o address available i.e the i/o address is physically mounted on a textread //[bit 2]i/o - the address bypassed /clear air/
        /// //[bit 3]the address is currently on short circuit //[bit 4]the address is currently on open circuit //[bit 5]alarm/short //[bit 6]missing zone/i.e the address is outside the current assigned zone
        /// //[bit 7]system address 0x00 or 0xFF
        /// </summary>
        public struct T_Warnings_ByBit
        {
            public byte DoubleAddress, InvalidAddress, notConfiguredAddress, MissingModule;
        }

        /// <summary>
        ///  Soglie ON/OFF da aggiungere dinamicamente a quelle gia presenti nel pannello.
        /// </summary>
        public struct T_Threshold
        {
            /// <summary>
            /// ms soglia inizio zona aperta/ame
            /// </summary>
            public UInt16 Open;
            /// <summary>
            /// ms soglia di corto
            /// </summary>
            public UInt16 Short;
        }
        /// <summary>
        ///  Soglie ON/OFF da aggiungere dinamicamente a quelle gia presenti nel pannello.
        /// </summary>
        /// 
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct T_ThresholdType
        {
            public UInt16 TimeWindow;
            public byte RangeType;
            /// <summary>
            /// Under Pack = 1, TimeWindow takes 2 bytes, RangeType 1 and the three-byte T_TWA 3,
            /// for 6 bytes in total.
            /// </summary>
            public T_TWA TWA;//B_127
        }

        /// <summary>
        /// Mappa attuale
        /// </summary>
        public struct T_Where
        {
            /// <summary>
            /// Following the first split in the note below, point 35 gives index (35-1)%16 = 2 and
            /// Block (35-1)/16 = 2.
            /// </summary>
            public UInt16 Idx;
            public byte Block;
            /// <summary> come stanno combinati Idx e Block
            /// //if ( (Field4Indirizzo.uiMaxBlock==1) || (Field4Indirizzo.ubSM==1) || (ubDeviceType==C_Loop_Analog_dev) )
            /// {Modulo.ubIndex=(ubPoint-1)%16;Block=(ubPoint-1) /16;} //normale o procedure speciali (ubSM==1 &&uiMaxBlock==1 && FSDxxBlock#0)//retrofit AJ
            /// else //if (Field4Indirizzo.ubSM==1) { Modulo.ubIndex=0;Block=(ubPoint-1);}//killer (ubSM==1 &&uiMaxBlock!=1 && FSDxxBlock==0 ) AJ
            ///</summary>
        }
        #region updatesetdb()
        public struct T_TerminalPrg
        {
            public T_CommonLineMicroPrg CommonLinePrg;
            public T_ZonaMicroPrg Zone;
            public T_NewIOPrg NewIOPrg;
            /// <summary>
            /// With the unit stated alongside, a 4.5 mA threshold is stored as 4500.
            /// </summary>
            public decimal[] Threshold;	// soglia in mA * 1000
            public T_NacPattern[] Pattern;
        }
        public struct T_ZonaMicroPrg
        {
            public UInt16 PreAlarmTime;
            public UInt16 RecognizeTime;
            public T_FlagsZoneMicro Flags;
        }
        #endregion
        public struct T_SignalMask
        {
            public byte Alarm;
            public byte Prealarm;
            public byte EarlyWarning;
            public byte Fault;
            public byte Disabled;
            public byte Day;
            public byte Monitor;
            public byte Supervision;
            /// <summary>
            /// attivazione canale gas
            /// </summary>
            public byte GasAlarm;
            /// <summary>
            /// attivazione mains failure canale gas
            /// </summary>
            public byte Mains;
            public byte Sounder;
            public byte Dialler;
            public byte FaultDialler;
            public byte Rele;
        }
        public struct T_PointToExt
        {
            public byte Block;
            public byte Point;
            public byte Function;
        }
        public struct T_PointToZoneExt
        {
            public byte Block;
            public byte Point;
            public UInt16 Zona;
        }

        public struct T_SecondSensitivity
        {
            public T_ByBitSensitivity SecondSensitivityByBit;
            public byte ByByte;
        }
        public struct T_Solution
        {
            public int ID_SOLUZIONE;
            public string NUM_SOLUZIONE;
            public string DESCRIZIONE;
            public string BRAND;
            public string EMAIL;
            public string TELEFONO1;
            public string TELEFONO2;
            public string INDIRIZZO;
            public string NOTE;
            public int ManualNetwork;
            public byte IAS;
            public string NOME_FILE;
        }

        public struct T_PredefEq
        {
            public byte PagerA;
            public byte PagerB;
        }

        /// <summary>
        /// Info use for time zones
        /// </summary>
        public struct T_TIMES_ZONES
        {
            public int ID_TIMES_ZONES;
            public string LOCATION;
            public string TZ_STRING;
        }

        #region struct that depend on updatesetdb

        /// <summary>
        /// Struttuta per baudrate e lunghezza file campionnato x l'inserimento nel db
        /// </summary>
        /// 
        public struct T_Stile
        {
            public byte Font;
            public byte Enabled;
        }

        /// <summary>
        /// Inserimento nelle due direzioni nelle stampanti
        /// </summary>
        public struct T_SourcePrg
        {
            public byte ChimeID;//[C_CHIME_IS_ACTIVE|C_CHIMEID:0x1F]																																										 
            /// <summary>
            /// Two counts are packed into one byte: the first in the high four bits and the second
            /// in the low four. For example, 3 and 5 give (3&lt;&lt;4)|5 = 0x35, and each count
            /// must fit in 0 to 15.
            /// </summary>
            public byte ChimeRepetition;//[Fetta CicliDiCampionamentoIni <<4)|(Fetta CicliDiCampionamentoSS & 0x0f]																																		
            public byte Repetition;//Periodicità in ms di ripetizione della stampante					
            public byte Pause;//lunghezza in ms di ogni wave generata dalla stampante
        }

        #endregion

        /// <summary>
        /// Configurazione di una telecamera ONVIF.
        /// </summary>
        public struct t_telecamere_onvif
        {
            public int id;
            public string descrizione;
            public string ip;
            public int porta;
            public string username;
            public string password;
            public string profile_token;
            public string profile_name;
            public int idprofilo;
            public int freq;
            public int pre;
            public int post;
            public string snapshot_uri;
            public string stream_uri;
            public bool isSSL;
            public string ptz;
            public string sProfiliLetti;
            /// <summary>
            /// This is an array reference, so copies of this struct share the same preset list.
            /// </summary>
            public string[] ListaPreset;
            public byte Tipo;
        }
        #endregion
    }
}
