namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        public partial class RamMap
        {
            /// <summary>
            /// Bit positions inside the flag bytes of the panel memory image. They are the same
            /// positions that the micro and compact buffers (ucPanelMicro) and ScriviPanel set
            /// with literal numbers.
            /// </summary>
            // Loop flags (one byte per loop)
            public byte EK_EVAL_CHANGES_FROM_DEF = 0;
            public byte EK_SKIP_NOT_ENROLLED = 1;
            public byte EK_DOPPIO_DRIVING = 2;
            public byte EK_RECHECK_LOOP = 3;
            public byte EK_ZA_WIRES = 4;
            public byte EK_ENROLLED = 5;

            // Zone flags: byte 4 of the zone record
            public byte ZN_2PRE_SKIP_PRE = 0;
            public byte ZN_CORRELATION_TYPE_B = 1;
            // Zone flags: byte 5 of the zone record, above the two ClearAir bits
            public byte ZN_BYPASS_ALARM = 2;
            public byte ZN_BYPASS_PRE_ALARM = 3;
            public byte ZN_BYPASS_FAULT = 4;
            public byte ZN_NON_ESCLUDIBILE = 5;
            public byte ZN_NON_RESETTABILE = 6;
            public byte ZN_NON_SILENZIABILE = 7;

            // Extinguishing module flags
            public byte EX_USE_CONFIRM = 0;

            // Group configuration byte
            public byte GR_HORNET_GROUP = 0;
            public byte GR_CLUSTER_GROUP = 1;
            public byte GR_LAMP_DIMMER = 2;
            public byte GR_FORCE_DEACTIVATION = 3;
            public byte GR_PROTECTED = 4;
            public byte GR_LAMP_FUNC_TEST = 5;
            public byte GR_LAMP_BATT_TEST = 6;
            public byte GR_LAMP_REST_MODE = 7;
            // Group logic-mode byte (new common line)
            public byte GR_LM_SILENCE_PRIORITY = 0;
            public byte GR_LM_ACTIONS_PRIORITY = 1;
            public byte GR_DM_DOOR_HOLDER = 2;

            // Trigger options byte
            public byte TM_FILTRO_ON = 0;
            public byte TM_FILTRO_OFF = 1;
            public byte TM_ACT_ON_EVENT = 2;
            public byte TM_TO_ALL_PANEL = 4;
            public byte TM_TO_LOCAL = 5;

            // Panel flags: byte 5 of the panel record
            public byte PAN_BUZZER_MUTE_ENABLED = 0;
            public byte PAN_DISABLE_MODBUS_TCP = 1;
            public byte PAN_ENABLE_STOP_PREALARM_SILENCE = 2;
            public byte PAN_DIM_LCD_ON_SYST_FAULT = 3;
            public byte PAN_2ALARM_SKIP_PREALARM = 4;
            public byte PAN_BACKUP_PANEL = 5;
            public byte PAN_IS_PANEL = 6;
            public byte PAN_LOCK_SILENCE = 7;
            // Panel gas flags: byte 8 of the panel record
            public byte PA_MUTE_GAS_ALARM = 0;
            public byte PA_MUTE_GAS_PREALARM = 1;
            public byte PA_MUTE_GAS_ALERT = 2;
            public byte PA_POPUP_GAS_ALARM = 3;
            public byte PA_POPUP_GAS_PREALARM = 4;
            public byte PA_POPUP_GAS_ALERT = 5;
            public byte PA_RESTORE_SOUNDER_ON_GAS = 6;
            // Panel evacuation levels: byte 11 of the panel record
            public byte PAN_CAUSE_LOW_LVL_2_EVAC = 0;
            public byte PAN_CAUSE_HIGH_LVL_2_EVAC = 1;
            public byte PAN_ENTRA_LOW_LVL_2_EVAC = 2;
            public byte PAN_ENTRA_HIGH_LVL_2_EVAC = 3;
            public byte PAN_GEST_LOW_LVL_ONLY = 4;
            public byte PAN_GEST_HIGH_LVL_ONLY = 5;
            public byte PAN_RIARMO_LIVELLO_TEST = 7;

            // Custom button, bitmap and label flags
            public byte BUT_ENABLED = 0;
            public byte BUT_LEVEL_0 = 1;
            public byte BUT_LEVEL_1 = 2;
            public byte BUT_LEVEL_2 = 3;
            public byte BUT_LEVEL_3 = 4;
            public byte BMP_ENABLED = 0;
            public byte CSL_BIG_SIZE = 0;
            public byte CSL_SMALL_SIZE = 1;
            public byte CSL_ENABLED = 2;

            // Mimic output options and mimic buzzer
            public byte MIMICOUT_BLINK_IF_FIRST = 0;
            public byte MIMICOUT_IGNORE_FOR_BLINK = 1;
            public byte MIMICOUT_IGNORE_FOR_BUZZER = 2;
            public byte MIMBUZ_BEEP_IN_ALARM = 0;
            public byte MIMBUZ_BEEP_IN_FAULT = 1;
            public byte MIMBUZ_BEEP_NEW_LED_ON = 2;

            /// <summary>
            /// Day bits of the timer and holiday records: the first day byte holds Sunday to
            /// Saturday in bits 0-6 and Festivi in bit 7; the second holds NoFestivo in bit 0
            /// and Enabled in bit 7.
            /// </summary>
            public T_DayOfWeekBits DayOfWeek = new T_DayOfWeekBits();

            public class T_DayOfWeekBits
            {
                public byte Domenica = 0;
                public byte Lunedi = 1;
                public byte Martedi = 2;
                public byte Mercoledi = 3;
                public byte Giovedi = 4;
                public byte Venerdi = 5;
                public byte Sabato = 6;
                public byte Festivi = 7;
                public byte NoFestivo = 0;
                public byte Enabled = 7;
            }
        }
    }

    public partial class AnchiseSerialTcpSetting
    {
        /// <summary>
        /// Values of TipoComm: AnchiseChannel opens a TCP socket for 2.
        /// </summary>
        public enum TipoCommunicazione
        {
            NetTcpServer = 2,
        }
    }
}
