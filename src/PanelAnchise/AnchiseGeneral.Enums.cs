namespace PanelAnchise
{
    // Enums nested in AnchiseGeneral that the code names as AnchiseGeneral.X. Numbers come from
    // the code beside each use; where nothing fixes them the members follow declaration order.
    public partial class AnchiseGeneral
    {
        /// <summary>
        /// pubCommnLine.tipo of the object whose action list FormActionList shows: 1..5 as the
        /// common-line page sets them, 7 equations, 20..23 the extinguishing action buttons
        /// (Tag + 19), 0 an action, 255 the panel pages.
        /// </summary>
        public enum TipoCommandPage : byte
        {
            CommandPageAction = 0,
            CommandPageLoopMod = 1,
            CommandPageNac = 2,
            CommandPageRele = 3,
            CommandPage16Io = 4,
            CommandPagePsu = 5,
            CommandPagePoint = 6,
            CommandPageEquation = 7,
            CommandPageTimer = 8,
            CommandPageRepeater = 9,
            CommandPageMimic = 10,
            CommandPageEstinction = 20,
            CommandPagePreEstinction = 21,
            CommandPageAutomaticStart = 22,
            CommandPageManualStart = 23,
            CommandPageMisc = 255
        }

        // CommonLinePrg.Type of a rebuilt loop point; DISABILITATO is the cleared programming.
        public enum Enum_TIPO : byte { DISABILITATO = 0, SOLOIN = 1, COMMANDZONE_LED = 2 }

        // ExpansionPrgs[].Type of an empty expansion slot.
        public enum ExpansionType : byte { NONE = 0 }

        // IngressoUscite.tipo of the evacuation matrix (the group-list numbering).
        public enum A_tipo : byte
        {
            dispositivi = 1,
            nac = 2,
            staticRele = 3,
            staticIo16 = 4,
            ausiliaries = 5,
            extinguishZoneOut = 27,
            remoteEvacLoopOut = 50,
            remoteEvacLoopOutRemote = 150
        }

        public class Tag_Common_Line_Prg
        {
            // CommonLinePrg.Type of the key readers on the program's own loop.
            public enum typeDev : byte
            {
                KEY_READER_ACR,
                ECO3_KEY_READER,
                ZERO3_KEY_READER,
                KEY_READER_OUT,
                INTERNAL_DEVICE_INFORMATIONS,
                KEY_READER2MODS,
                KEY_READER_SERIAL_BUS,
                KEY_READER_REMOTO,
                KEY_READER_HDW_R1,
                KEY_READER_HDW_R2,
                KEY_READER_SPECIAL,
                KEY_READER_HDW_RATIO,
                KEY_READER_ATIPICAL,
                KEY_READER_2LINE
            }
        }

        // IngressoUscite.tipo of the IAS group links (1 loop, 2 NAC, 3 relay, 4 16 I/O, 5 PSU, 7 equation).
        public enum IAS_A_TIPO
        {
            IN_OUT_DEVICE = 1,
            OUT_NAC = 2,
            OUT_RELE = 3,
            IN_OUT_SHORT = 4,
            OUT_NAC_PSU = 5,
            IN_OUT_EQUAZIONE = 7
        }

        // Flags.Enrolled of a loop point: bit 4 (16) marks it enrolled.
        public enum Enum_DEV_MAP : byte { ASSENTE = 0, PRESENTE = 16 }

        // Arbitraggio of a module: 0 panel (standard), 1 IAS.
        public enum type_arbitraggio : byte { standard = 0, ias = 1 }
        public enum Arbitraggio : byte { ARBITRAGGIO_LOCALE = 0, ARBITRAGGIO_IAS = 1 }

        // Type of the lan-map items (the map code writes these numbers).
        public enum Def_ItemType { ITEM_ZONA = 129, ITEM_LOOP = 131, ITEM_DEFPOINT = 132 }

        // CommonLinePrg.Type of the wireless points (7, the sounder, is a literal case among them).
        public enum C_PERIT : byte
        {
            SENSORE_OTT = 1,
            SENSORE_ANALOGICO = 2,
            SENSORE_TERMICO = 3,
            PULSANTE = 4,
            MODULO_INGRESSI = 5,
            MODULO_RELE = 6,
            TRASLAT_LONTANO_NEW = 8
        }

        // Line types: 16 I/O lines 0 output and 1 input (as the module filter tags them), NAC types.
        public enum Tipo_Device
        {
            CL_USCITA = 0,
            CL_INGRESSO = 1,
            NAC_ALLARME = 1,
            NAC_PREALLARME = 2,
            NAC_LAMP_PREALLARME = 3
        }

        // CanStatus module Tipo: 0 the panel itself, 12 the FPM CPU (FPAM).
        public enum TipoModulo : byte { Centrale = 0, uFPMCPU = 12 }

        public enum TipoDevice : byte { IASB = 0 }
        public enum Protocollo_Disp : byte { Bus = 0 }

        // ActionElement.What of a free action slot.
        public enum What_Action_Func : byte { LIBERO = 0xFF }

        // pubCommnLine.tipo when an action is the destination (the same page writes 0 elsewhere).
        public enum TipoComponente : byte { Destinazione_Azioni = 0 }

        // NextAction of the last action of a chain.
        public enum Action_Function : ushort { FINE = 0xFFFF }

        // AddressBook recipient Tipo (0 empty, 2 the TCP receiver).
        public enum AddressType : byte { IP = 1, Mail = 3, auto_ip = 4 }

        public class PubCommonLine
        {
            public enum tipoc { NESSUNO = 0 }
        }

        // LoopPrg.Type 3, the loop whose points raise onChangeApolloType.
        public enum type_of_loop : byte { type_600 = 3 }

        public enum type_of_linePrg : byte { Verification = 2 }

        // Panel.Flag.IsPanel of a node that is a panel.
        public enum Tipo_Panel : byte { IsPanel = 1 }

        // TipoComm of the channel: 1 serial, 2 TCP, 4 cloud.
        public enum TipoComunicazione { Seriale = 1, Tcp = 2, Cloud = 4 }

        public enum LpPeriphericalType : byte { ModuleExpFirealarm = 0 }
    }
}
