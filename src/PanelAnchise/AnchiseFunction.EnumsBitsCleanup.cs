using System;
using System.Collections.Generic;
using System.Linq;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Sources an IFAM-EVAC file can play; the order follows the source texts 503/131..138.
        /// </summary>
        public class IFAME_FILE_SELECT
        {
            public enum Select_Sources
            {
                SELECT_NONE,
                SELECT_SOURCE1_CHIME,
                SELECT_SOURCE2_CHIME,
                SELECT_VOICE_MSG,
                SELECT_USER_INPUT_REAL_TIME,
                SELECT_LIVE_SPEECH,
                SELECT_SYNTH_SPEECH,
                SELECT_MUSIC,
            }
        }

        /// <summary>
        /// Bits of Panel.Model on an IAS panel (numbered in declaration order).
        /// </summary>
        public enum iasModel
        {
            SPECIAL,
            EcoCAH,
        }

        /// <summary>
        /// Bits of CommonLinePrg.Flags.Enrolled of a loop point (numbered in declaration order).
        /// </summary>
        public enum ledBit
        {
            FORCED_RELEASE,
        }

        /// <summary>
        /// After the line p changed type, removes it from every group list (standard and IAS)
        /// where it is still recorded with another type, so no group keeps a stale input or
        /// output entry.
        /// </summary>
        public static void PulisciGruppiSbagliati(ref Tag_RAM_Globale _Ram_Globale, int[] _A, IngressoUscite p)
        {
            T_Nodo nodo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]];
            foreach (T_MyGroupList[] liste in new[] { nodo.MyGrupList, nodo.MyGrupListIAS })
            {
                if (liste == null) continue;
                foreach (T_MyGroupList gruppo in liste)
                {
                    if (gruppo.GroupIN != null)
                        gruppo.GroupIN.RemoveAll(x => x.A_panel_IN == _A[1] && x.A_tipo_IN == p.tipo && x.indice_IN == p.indice
                            && x.Modulo_IN == p.loopModulo && x.Loop_IN == p.loopOnModulo && x.commontype_IN != p.tipoDevice);
                    if (gruppo.GroupOUT != null)
                        gruppo.GroupOUT.RemoveAll(x => x.A_panel_OUT == _A[1] && x.A_tipo_OUT == p.tipo && x.indice_OUT == p.indice
                            && x.Modulo_OUT == p.loopModulo && x.Loop_OUT == p.loopOnModulo && x.commontype_OUT != p.tipoDevice);
                }
            }
        }
    

        /// <summary>
        /// SetBit as the callers that pass the bit position as an int (and name the flag stato)
        /// call it.
        /// </summary>
        public static Byte SetBit(Byte thebyte, int quale, bool stato)
        {
            return SetBit(thebyte, (Byte)quale, stato);
        }
    }

    /// <summary>
    /// Bit helpers called on a byte value, e.g. SIA_Type.SetBit(0, sia.IsBitSet(0)).
    /// </summary>
    public static class ByteBitExtensions
    {
        public static Byte SetBit(this Byte thebyte, int quale, bool stato)
        {
            return AnchiseFunction.SetBit(thebyte, (Byte)quale, stato);
        }

        public static bool IsBitSet(this Byte thebyte, int quale)
        {
            return AnchiseFunction.IsBitSet(thebyte, (Byte)quale);
        }
    }
}
