/*
 * Holds shared block-number constants and the data classes for a JSON document of systems. A Root
 * holds Systems. Each system carries panels, zones and loops, and each loop carries a Points
 * object whose add, swap, list and delete lists hold per-point entries keyed by logic_addr and
 * serial. The constants are public static bytes and not readonly, so code that reassigns one
 * changes it for every reader in the process. IngressoUscite is a separate plain holder of eight
 * integer fields with no behaviour.
 */
using static PanelAnchise.AnchiseGeneral;
using NLog;
using PanelAnchise;
using Ionic.Zip;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Configuration;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Public static and not readonly, so one flag is shared by every caller in the process; it
        /// stays false until some code sets it.
        /// </summary>
        public static bool BitPositionInverted = false;
        /// <summary>
        /// Block numbers are bytes, so every value here lies in 0-255, and NO_BLOCK takes 255, the
        /// top of that range. Several names share one value: CONV_EXP_BASE and CONV_EXP_1 are both
        /// 191, MAIN_BOARD and REPEATER_0 are both 200, and LED_MODULE_BASE, LED_MODULE_1 and
        /// LED_OBJECT are all 160. A reverse lookup from a value to a name therefore cannot tell
        /// these names apart.
        /// </summary>
        public static byte BLOCK_L_TERM = 188;
        public static byte BLOCK_T_TERM = 189;
        /// <summary>
        /// In this family the BASE equals entry 1 and each later entry adds one, so CONV_EXP_1 to
        /// CONV_EXP_4 run 191 to 194. For example, entry 3 is 191 + 3 - 1 = 193.
        /// </summary>
        public static byte BLOCK_CONV_EXP_BASE = 191;
        public static byte BLOCK_CONV_EXP_1 = 191;
        public static byte BLOCK_CONV_EXP_2 = 192;
        public static byte BLOCK_CONV_EXP_3 = 193;
        public static byte BLOCK_CONV_EXP_4 = 194;
        /// <summary>
        /// SMARTLEVEL follows the same pattern: BASE and entry 1 are 235, and entry 4 is 238.
        /// </summary>
        public static byte BLOCK_SMARTLEVEL_BASE = 235;
        public static byte BLOCK_SMARTLEVEL_1 = 235;
        public static byte BLOCK_SMARTLEVEL_2 = 236;
        public static byte BLOCK_SMARTLEVEL_3 = 237;
        public static byte BLOCK_SMARTLEVEL_4 = 238;
        public static byte BLOCK_MICRO_IO_BOARD = 248;
        /// <summary>
        /// Loop blocks start at 0, so a zero byte here names loop 1 rather than meaning no block.
        /// </summary>
        public static byte BLOCK_LOOP_BASE = 0;
        public static byte BLOCK_LOOP_1 = 0;
        public static byte BLOCK_LOOP_2 = 1;
        public static byte BLOCK_NAC_MODULE_BASE = 32;
        public static byte BLOCK_NAC_MODULE_1 = 32;
        public static byte BLOCK_NAC_MODULE_2 = 33;
        public static byte BLOCK_NAC_MODULE_3 = 34;
        public static byte BLOCK_NAC_MODULE_4 = 35;
        public static byte BLOCK_PSU_MODULE_BASE = 64;
        public static byte BLOCK_PSU_1 = 64;
        public static byte BLOCK_PSU_2 = 65;
        public static byte BLOCK_Extinguish_MODULE_BASE = 96;
        public static byte BLOCK_EXTINGUISH_1 = 97;
        public static byte BLOCK_EXTINGUISH_2 = 98;
        public static byte BLOCK_RELE_MODULE_BASE = 128;
        public static byte BLOCK_RELE_MODULE_1 = 128;
        public static byte BLOCK_RELE_MODULE_2 = 129;
        public static byte BLOCK_LED_MODULE_BASE = 160;
        public static byte BLOCK_LED_MODULE_1 = 160;
        public static byte BLOCK_LED_MODULE_2 = 161;
        public static byte BLOCK_16_IO_MODULE_BASE = 168;
        public static byte BLOCK_16_IO_MODULE_1 = 169;
        public static byte BLOCK_16_IO_MODULE_2 = 170;
        public static byte BLOCK_HORNET = 196;
        public static byte BLOCK_DIALLER = 197;
        public static byte BLOCK_LAN = 198;
        public static byte BLOCK_MAIN_BOARD = 200;
        public static byte BLOCK_REPEATER_0 = 200;
        public static byte BLOCK_BESS = 231;
        public static byte BLOCK_ACTION = 240;
        public static byte BLOCK_COUNTERS = 239;
        public static byte BLOCK_TIMER = 241;
        public static byte BLOCK_GROUP = 242;
        public static byte BLOCK_USER = 243;
        public static byte BLOCK_ZONE = 244;
        public static byte BLOCK_EQUATION = 245;
        public static byte BLOCK_CODE = 246;
        public static byte BLOCK_CLUSTER = 247;
        public static byte BLOCK_EMERGENCY_CPU = 253;
        public static byte BLOCK_REMOTE = 254;
        public static byte NO_BLOCK = 255;
        /// <summary>
        /// AUDIO_TIMER shares the IAS base value of 220. The audio entries that follow count up by
        /// one to FIRE_DISPLAY at 230.
        /// </summary>
        public static byte BLOCK_IAS_SYSTEM_BASE = 220;
        public static byte BLOCK_AUDIO_TIMER = 220;
        public static byte BLOCK_AUDIO_GROUP = 221;
        public static byte BLOCK_AUDIO_ZONE = 222;
        public static byte BLOCK_AUDIO_SOURCE = 223;
        public static byte BLOCK_LINE_A_PAGER = 224;
        public static byte BLOCK_LINE_B_PAGER = 225;
        public static byte BLOCK_AUDIO_AMP = 226;
        public static byte BLOCK_AUDIO_FFT_BOARD = 227;
        public static byte BLOCK_AUDIO_FFT = 228;
        public static byte BLOCK_IDANET = 229;
        public static byte BLOCK_FIRE_DISPLAY = 230;
        /// <summary>
        /// The *_OBJECT values are a separate set from the module block numbers. Most lie between
        /// 132 and 147, but LED_OBJECT reuses 160.
        /// </summary>
        public static byte BLOCK_LOOP_OBJECT = 132;
        public static byte BLOCK_NAC_OBJECT = 133;
        public static byte BLOCK_PSU_OBJECT = 135;
        public static byte BLOCK_Extinguish_OBJECT = 147;
        public static byte BLOCK_RELE_OBJECT = 134;
        public static byte BLOCK_LED_OBJECT = 160;
        public static byte BLOCK_16_IO_OBJECT = 136;

        private static byte[] ivb = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// One entry of a loop's add list, giving a point's logic_addr and serial together with its
        /// label, zone number and description.
        /// </summary>
        public class Add
        {
            public int logic_addr
            {
                get;
                set;
            }

            public string serial
            {
                get;
                set;
            }

            public string label
            {
                get;
                set;
            }

            public int zone
            {
                get;
                set;
            }

            public string description
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Here cloud_uid is a long, as it is in Swap, so a value read into it must fit a 64-bit
        /// signed integer.
        /// </summary>
        public class Delete
        {
            public int logic_addr
            {
                get;
                set;
            }

            public string serial
            {
                get;
                set;
            }

            public string label
            {
                get;
                set;
            }

            public long cloud_uid
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Here cloud_uid is typed object, so whatever value a deserializer produces, whether a
        /// number, a string or null, is kept without the conversion to long done in Delete and
        /// Swap.
        /// </summary>
        public class List
        {
            public int logic_addr
            {
                get;
                set;
            }

            public string serial
            {
                get;
                set;
            }

            public string label
            {
                get;
                set;
            }

            public int zone
            {
                get;
                set;
            }

            public object cloud_uid
            {
                get;
                set;
            }
        }

        /// <summary>
        /// This is the only class here marked [DataContract]. With DataContractJsonSerializer only
        /// its [DataMember] members are mapped, which here is all three, so a new property needs
        /// [DataMember] to be read or written.
        /// </summary>
        [DataContract]
        public class loops
        {
            [DataMember]
            public string label
            {
                get;
                set;
            }

            [DataMember]
            public Points points
            {
                get;
                set;
            }

            [DataMember]
            public int panel
            {
                get;
                set;
            }
        }


        public class panels
        {
            [DataMember]
            public string id
            {
                get;
                set;
            }

            [DataMember]
            public string label
            {
                get;
                set;
            }

        }


        /// <summary>
        /// Here index and panel are strings, while loops.panel is an int, so matching a zone to a
        /// loop by panel needs a type conversion.
        /// </summary>
        public class zones
        {
            [DataMember]
            public string id
            {
                get;
                set;
            }

            [DataMember]
            public string index
            {
                get;
                set;
            }

            [DataMember]
            public string label
            {
                get;
                set;
            }

            [DataMember]
            public string panel
            {
                get;
                set;
            }

        }

        /// <summary>
        /// The four lists are auto-properties with no initialisers, so each stays null until
        /// assigned. Iterating one that the input never set throws a NullReferenceException.
        /// </summary>
        public class Points
        {
            /// <summary>
            /// Inside AnchiseFunction the bare name List means the nested List class declared
            /// above. The collection type is therefore written with its full
            /// System.Collections.Generic name.
            /// </summary>
            public System.Collections.Generic.List<Add> add
            {
                get;
                set;
            }

            public System.Collections.Generic.List<Swap> swap
            {
                get;
                set;
            }

            public System.Collections.Generic.List<List> list
            {
                get;
                set;
            }

            public System.Collections.Generic.List<Delete> delete
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Root is the top of the object graph. From it a reader goes to systems, then to each
        /// system's loops, then to each loop's points.
        /// </summary>
        public class Root
        {
            public System.Collections.Generic.List<Systems> systems
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Each entry pairs serial_old with serial at the same logic_addr, and also carries a label
        /// and a long cloud_uid.
        /// </summary>
        public class Swap
        {
            public int logic_addr
            {
                get;
                set;
            }

            public string serial
            {
                get;
                set;
            }

            public string serial_old
            {
                get;
                set;
            }

            public string label
            {
                get;
                set;
            }

            public long cloud_uid
            {
                get;
                set;
            }
        }

        public class Systems
        {
            /// <summary>
            /// Unlike the other members, panels and zones are public fields rather than properties.
            /// Code that reflects only over properties will skip them.
            /// </summary>
            public System.Collections.Generic.List<panels> panels;

            public System.Collections.Generic.List<zones> zones;

            public int cloud_id
            {
                get;
                set;
            }

            public string label
            {
                get;
                set;
            }

            public System.Collections.Generic.List<loops> loops
            {
                get;
                set;
            }
        }
    }

    /// <summary>
    /// A plain holder of eight public int fields, all 0 after the empty constructor. Nothing here
    /// checks their ranges.
    /// </summary>
    public class IngressoUscite
    {
        public int cabinet;

        public int loopModulo;

        public int loopOnModulo;

        public int protocollo;

        public int tipoDevice;

        public int indice;

        public int tipo;

        public int gruppo;

        public IngressoUscite()
        {
        }
    }
}
