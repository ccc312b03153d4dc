/*
 * Builds display text and small decisions for one panel node from the configuration held in the
 * global RAM image. CreaStringOutIAS and CreaStringOut take a T_GroupList_OUT entry and switch on
 * its A_tipo_OUT code. Each case picks the matching module and line under
 * LanCluster[_A[0]].Nodo[_A[1]] and joins texts from CercaStringa with numbers and labels; an
 * unlisted code yields an empty string. isDemoMode, isGoodVersion and getGeneralModel inspect a
 * node's firmware signature fields, model string and cluster flags. VariusToMoreInfo, helped by
 * ConversioneTipoSirena, repacks a point's status byte according to the point type, and
 * IsPuntoInOut classifies an enrolled loop device. All methods are static and keep no state of
 * their own.
 */
using System;
using System.Windows.Forms;
namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Builds the label of one output entry; Modulo_OUT, Loop_OUT and indice_OUT index into the
        /// module collection chosen by A_tipo_OUT. Indexes are zero-based in the structures and
        /// shown plus one, except the loop device index in case 1. An index outside its array
        /// throws.
        /// </summary>
        public static string CreaStringOutIAS(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, globaldatatype _DatiGlobali, int[] _A, AnchiseGeneral.T_GroupList_OUT p)
        {
            string Stringa = "";
            switch (p.A_tipo_OUT)
            {
                case 1:

                    Stringa = "(" + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 100);
                    // The loop number shown is Modulo_OUT * 2 + Loop_OUT + 1, padded to two
                    // digits, so module 1 loop 0 gives "03" and module 0 loop 1 gives "02". The
                    // device index is padded to three digits without the plus one, so index 7
                    // reads "007".
                    Stringa += (p.Modulo_OUT * 2 + (p.Loop_OUT + 1)).ToString("00") + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 101) + p.indice_OUT.ToString("000") + ")";
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.Modulo_OUT].LoopPrg[p.Loop_OUT].Device[p.indice_OUT].CommonLinePrg.Label;
                    // The device serial number is turned into text and passed through
                    // ConvertAny2Any with the arguments 10 and 16 before being appended after the
                    // label.
                    Stringa += " " + AnchiseFunction.ConvertAny2Any((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.Modulo_OUT].LoopPrg[p.Loop_OUT].Device[p.indice_OUT].SerialNumber).ToString(), 10, 16);
                    break;
                case 2:
                    // Only the two listed model strings get the module text and number. For any
                    // other model nothing is added here, so the result starts with the space
                    // placed before the line text.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + Convert.ToString(p.indice_OUT + 1);
                    // Uses the same Modulo_OUT and indice_OUT pair as the numbers above, so the
                    // shown numbers and the label refer to the same NacPrg entry.
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.Modulo_OUT].NacPrg[p.indice_OUT].CommonLinePrg.Label;
                    break;
                case 3:
                    // Cases 3 to 5 (RelayModule, IOModule16, PSUModule) share one shape with no
                    // model check: module text and number, then line text and number, then that
                    // line's label.
                    Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 103) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.Modulo_OUT].RelePrg[p.indice_OUT].Label;
                    break;
                case 4:
                    Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.Modulo_OUT].LinePrg[p.indice_OUT].Label;
                    break;
                case 5:
                    Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 105) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.Modulo_OUT].NacPrg[p.indice_OUT].CommonLinePrg.Label;
                    break;
                case 7:
                    // Uses plain assignment rather than +=; the result is the same because Stringa
                    // is still empty here. Only indice_OUT is read, as the index into EquationIAS.
                    Stringa = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 116) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[p.indice_OUT].Label;
                    break;
                case 20:
                    // Cases 20 to 26 differ only in the closing text, read from entries 108 to 114
                    // in order. For the two listed models the module number is shown. For any
                    // other model a fixed text from group 253 replaces it, and Modulo_OUT is not
                    // read.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 108);
                    break;
                case 21:
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 109);
                    break;
                case 22:
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 110);
                    break;
                case 23:
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 111);
                    break;
                case 24:
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 112);
                    break;
                case 25:
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 113);
                    break;
                case 26:
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 114);
                    break;
                case 100:
                    // Starts with the node's own Panel label, then the text and indice_OUT plus
                    // one; no module index is read.
                    Stringa += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 117) + " " + Convert.ToString(p.indice_OUT + 1);
                    break;
            }
            // An unlisted code, such as 6 or any code that only CreaStringOut handles, returns "".
            return Stringa;
        }
        /// <summary>
        /// Returns true only when all four signature fields equal 65535. A null Repeater array
        /// gives false before any field is read. This holds even for the model that reads
        /// FirmaRomIAS rather than the panel signature of Repeater[0].
        /// </summary>
        public static bool isDemoMode(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int cluster, int nodo, int repeater = 0)
        {
            if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater == null)
                return false;
            else
            {
                // Every model except the one string compared here reads the signature of
                // Repeater[0]'s panel; that model reads the node's FirmaRomIAS.
                if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO != "PRAESIDIA-ULTRA")
                {
                    // All four comparisons must hold; if any single field has another value, the
                    // method falls through to false.
                    if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Panel.FirmaRom.PrgMapVersion == 65535 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Panel.FirmaRom.StructVersion == 65535 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Panel.FirmaRom.CmdVersion == 65535 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Panel.FirmaRom.RtMapVersion == 65535)
                    {
                        return true;
                    }
                }
                else
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].FirmaRomIAS.PrgMapVersion == 65535 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[nodo].FirmaRomIAS.StructVersion == 65535 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[nodo].FirmaRomIAS.CmdVersion == 65535 &&
                    _Ram_Globale.LanCluster[cluster].Nodo[nodo].FirmaRomIAS.RtMapVersion == 65535)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Checks the Repeater[0] panel signature against version, read in the order PrgMapVersion,
        /// StructVersion, CmdVersion, RtMapVersion. Each field is compared on its own, not as one
        /// combined number: fields 3,0,0,0 against version {2,5,0,0} give false because
        /// StructVersion 0 is below 5. A null Repeater gives false. An array shorter than four
        /// entries can throw once a missing index is reached.
        /// </summary>
        public static bool isGoodVersion(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int cluster, int nodo, byte[] version, int repeater = 0)
        {
            if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater == null)
                return false;
            else if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Panel.FirmaRom.PrgMapVersion >= version[0] &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Panel.FirmaRom.StructVersion >= version[1] &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Panel.FirmaRom.CmdVersion >= version[2] &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Panel.FirmaRom.RtMapVersion >= version[3])
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Repacks TpPoint.byByte into a new status byte whose bit layout depends on TpPoint.Type.
        /// isMultiModule is set to 1 when a branch reads the byte as a multi-module value. The ref
        /// flag is cleared first, so every path that does not set it leaves 0. A type with no case
        /// returns 0.
        /// </summary>
        public static byte VariusToMoreInfo(AnchiseGeneral.T_tppoint TpPoint, ref byte isMultiModule)
        {
            byte ret = 0;
            isMultiModule = 0;
            switch (TpPoint.Type)
            {
                case 1:
                    // For type 1, bit 6 of the source sets result bit 0, and only then does source
                    // bit 1 add result bit 2; bit 1 alone is ignored. Example: source 0xE2 (bits
                    // 7, 6, 5 and 1) gives result bits 0, 2, 4 and 5, which is 0x35.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 6))
                    {
                        ret = AnchiseFunction.SetBit(ret, 0, true);
                        if (AnchiseFunction.IsBitSet(TpPoint.byByte, 1))
                        {
                            ret = AnchiseFunction.SetBit(ret, 2, true);
                        }
                    }  // set in alarm
                    // The fault and excluded flags are copied whether or not bit 6 is set.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 5))
                    {
                        ret = AnchiseFunction.SetBit(ret, 4, true);
                    }// set fault
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret = AnchiseFunction.SetBit(ret, 5, true);
                    }// set excluded
                    break;
                case 2:
                    // Types 2 and 3 carry only the two flags: source bit 5 goes to result bit 4,
                    // and source bit 7 goes to result bit 5.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 5))
                    {
                        ret = AnchiseFunction.SetBit(ret, 4, true);
                    }// set fault
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret = AnchiseFunction.SetBit(ret, 5, true);
                    }// set excluded
                    break;
                case 3:
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 5))
                    {
                        ret = AnchiseFunction.SetBit(ret, 4, true);
                    }// set fault
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret = AnchiseFunction.SetBit(ret, 5, true);
                    }// set excluded
                    break;
                case 4:
                    // Type 4 keeps only the excluded flag.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret = AnchiseFunction.SetBit(ret, 5, true);
                    } // set excluded
                    break;
                case 5:
                case 6:
                    // The excluded flag is written first into bit 5; the multi-module branch then
                    // writes only bits 0 to 2, so it cannot clear it. Source bit 0 selects the
                    // branch, and source bits 1 to 3 move down one place. For example, source 0x0B
                    // gives 5 with isMultiModule 1.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret = AnchiseFunction.SetBit(ret, 5, true);
                    }  // set excluded
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 0))
                    {
                        isMultiModule = 1;
                        ret = AnchiseFunction.SetBit(ret, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                        ret = AnchiseFunction.SetBit(ret, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                        ret = AnchiseFunction.SetBit(ret, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                    }   // multi module
                    break;
                case 7:
                    // Type 7 copies source bits 1 to 7 into tmp1 bits 0 to 6, which equals byByte
                    // shifted right by one. That value is then tried against
                    // ConversioneTipoSirena.
                    byte tmp1 = 0;

                    tmp1 = AnchiseFunction.SetBit(tmp1, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                    tmp1 = AnchiseFunction.SetBit(tmp1, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                    tmp1 = AnchiseFunction.SetBit(tmp1, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                    tmp1 = AnchiseFunction.SetBit(tmp1, 3, AnchiseFunction.IsBitSet(TpPoint.byByte, 4));
                    tmp1 = AnchiseFunction.SetBit(tmp1, 4, AnchiseFunction.IsBitSet(TpPoint.byByte, 5));
                    tmp1 = AnchiseFunction.SetBit(tmp1, 5, AnchiseFunction.IsBitSet(TpPoint.byByte, 6));
                    tmp1 = AnchiseFunction.SetBit(tmp1, 6, AnchiseFunction.IsBitSet(TpPoint.byByte, 7));
                    ret = AnchiseFunction.ConversioneTipoSirena(tmp1);
                    // A zero from the conversion means the value is not in its table, so the
                    // shifted byte is kept unchanged.
                    if (ret == 0)
                        ret = tmp1;// non è un tipo sirena
                    // Bit 7 is read again after the conversion and sets bit 5. Worked case: source
                    // 144 (bits 7 and 4) gives tmp1 72, the table maps it to 19, and bit 7 then
                    // adds 32, returning 51. Because tmp1 bit 6 mirrors source bit 7, the inputs
                    // 72 to 76 only occur with bit 7 set.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret=AnchiseFunction.SetBit(ret, 5, true);
                    }  // set excluded
                    break;
                case 8:
                    // Type 8 follows the same rules as types 5 and 6.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret = AnchiseFunction.SetBit(ret, 5, true);
                    }  // set excluded
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 0))
                    {
                        isMultiModule = 1;
                        ret = AnchiseFunction.SetBit(ret, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                        ret = AnchiseFunction.SetBit(ret, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                        ret = AnchiseFunction.SetBit(ret, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                    }  // multi module
                    break;
                case 9:
                    // Type 9 also starts with the excluded flag in bit 5. Its multi-module branch
                    // copies five bits, source 1 to 5 into result 0 to 4, and still leaves bit 5
                    // untouched.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret = AnchiseFunction.SetBit(ret, 5, true);
                    }   // set excluded
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 0))
                    {
                        isMultiModule = 1;
                        ret = AnchiseFunction.SetBit(ret, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                        ret = AnchiseFunction.SetBit(ret, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                        ret = AnchiseFunction.SetBit(ret, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                        ret = AnchiseFunction.SetBit(ret, 3, AnchiseFunction.IsBitSet(TpPoint.byByte, 4));
                        ret = AnchiseFunction.SetBit(ret, 4, AnchiseFunction.IsBitSet(TpPoint.byByte, 5));
                    }  // multi module
                    break;
                case 10:
                    // Type 10 has no excluded flag; without source bit 0 it returns 0 and
                    // isMultiModule stays 0.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 0))
                    {
                        isMultiModule = 1;
                        ret = AnchiseFunction.SetBit(ret, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                        ret = AnchiseFunction.SetBit(ret, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                        ret = AnchiseFunction.SetBit(ret, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                        ret = AnchiseFunction.SetBit(ret, 3, AnchiseFunction.IsBitSet(TpPoint.byByte, 4));
                        ret = AnchiseFunction.SetBit(ret, 4, AnchiseFunction.IsBitSet(TpPoint.byByte, 5));
                    }  // multi module
                    break;
                case 11:
                    // Type 11 copies source bits 1 to 3 in both branches. Bits 4 and 5 are copied
                    // only when source bit 0 is clear, and only the set branch raises
                    // isMultiModule. Source 0x3E gives 31 with the flag 0, while 0x3F gives 7 with
                    // the flag 1.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 0))
                    {
                        isMultiModule = 1;
                        ret = AnchiseFunction.SetBit(ret, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                        ret = AnchiseFunction.SetBit(ret, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                        ret = AnchiseFunction.SetBit(ret, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                    }  // multi module
                    else
                    {
                        ret = AnchiseFunction.SetBit(ret, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                        ret = AnchiseFunction.SetBit(ret, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                        ret = AnchiseFunction.SetBit(ret, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                        ret = AnchiseFunction.SetBit(ret, 3, AnchiseFunction.IsBitSet(TpPoint.byByte, 4));
                        ret = AnchiseFunction.SetBit(ret, 4, AnchiseFunction.IsBitSet(TpPoint.byByte, 5));
                    }  // on/off/pulse
                    break;
                case 12:
                    // Type 12 keeps only the excluded flag.
                    if (AnchiseFunction.IsBitSet(TpPoint.byByte, 7))
                    {
                        ret = AnchiseFunction.SetBit(ret, 5, true);
                    }  // set excluded
                    break;
                // qui modifico il mio more info varius per le proprietà coinvolte negli ausliari e relè privilegiati
                case 13:
                    // pessima notazione nel campo, non funziona come le altre classi
                    ret = AnchiseFunction.SetBit(ret, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                    // With the line above, source bits 1 to 5 become result bits 0 to 4 whatever
                    // bit 0 holds. Bits 6 and 7 are dropped, and isMultiModule stays 0.
                    ret = AnchiseFunction.SetBit(ret, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                    ret = AnchiseFunction.SetBit(ret, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                    ret = AnchiseFunction.SetBit(ret, 3, AnchiseFunction.IsBitSet(TpPoint.byByte, 4));
                    ret = AnchiseFunction.SetBit(ret, 4, AnchiseFunction.IsBitSet(TpPoint.byByte, 5));
                    break;
                case 14:
                    // pessima notazione nel campo, non funziona come le altre classi
                    ret = AnchiseFunction.SetBit(ret, 0, AnchiseFunction.IsBitSet(TpPoint.byByte, 1));
                    // Type 14 repeats the type 13 mapping exactly.
                    ret = AnchiseFunction.SetBit(ret, 1, AnchiseFunction.IsBitSet(TpPoint.byByte, 2));
                    ret = AnchiseFunction.SetBit(ret, 2, AnchiseFunction.IsBitSet(TpPoint.byByte, 3));
                    ret = AnchiseFunction.SetBit(ret, 3, AnchiseFunction.IsBitSet(TpPoint.byByte, 4));
                    ret = AnchiseFunction.SetBit(ret, 4, AnchiseFunction.IsBitSet(TpPoint.byByte, 5));
                    break;
            }
            return ret;

        }
        /// <summary>
        /// Maps a shifted type-7 value to another code: 30 to 35 become 13 to 18, and 72 to 76
        /// become 19 to 23, each range keeping its order (33 gives 16, 74 gives 21). Every other
        /// input returns 0, which VariusToMoreInfo treats as no match, so 0 must never be a mapped
        /// output.
        /// </summary>
        public static byte ConversioneTipoSirena(byte moreInfoVarius)
        {
            byte moreInfoIAS = 0;
            if (moreInfoVarius == 30)
                moreInfoIAS = 13;
            else if (moreInfoVarius == 31)
                moreInfoIAS = 14;
            else if (moreInfoVarius == 32)
                moreInfoIAS = 15;
            else if (moreInfoVarius == 33)
                moreInfoIAS = 16;
            else if (moreInfoVarius == 34)
                moreInfoIAS = 17;
            else if (moreInfoVarius == 35)
                moreInfoIAS = 18;
            else if (moreInfoVarius == 72)
                moreInfoIAS = 19;
            else if (moreInfoVarius == 73)
                moreInfoIAS = 20;
            else if (moreInfoVarius == 74)
                moreInfoIAS = 21;
            else if (moreInfoVarius == 75)
                moreInfoIAS = 22;
            else if (moreInfoVarius == 76)
                moreInfoIAS = 23;
            return moreInfoIAS;
        }
        /// <summary>
        /// Classifies one loop device. It returns -1 when bit 4 of its Enrolled flags is clear or
        /// neither test matches, 0 when only the first test matches, 1 when only the second
        /// matches, and 2 when both match. The class comes from DeterminaClasse on the device and
        /// its loop's Type. cluster, panel, modulo, loop and punto index the global arrays
        /// directly.
        /// </summary>
        public static int IsPuntoInOut(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, byte cluster, byte panel, byte modulo, byte loop, byte punto)
        {
            int isInOut = -1;
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Flags.Enrolled, 4))
            {
                byte tmp = 0;
                tmp = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto], _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Type);
                // First test: class 1, 2, 4 or 6, or a line Type of 11 or 14.
                if (tmp == 1 || tmp == 2 || tmp == 4 || tmp == 6 ||
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 11 ||
                    _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 14)
                {
                    isInOut = 0;
                }
                // Second test: class 1, 3, 4 or 5, or line Type 13. It runs after the first test,
                // so for classes 1 and 4 a pass here turns the 0 into 2.
                if (tmp == 1 || tmp == 3 || tmp == 4 || tmp == 5 || _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type == 13)
                {
                    // operatori normali selezione operatore normale
                    if (_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Type != 11 || _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[modulo].LoopPrg[loop].Device[punto].CommonLinePrg.Flags.IsMultiModule != 0)
                    {
                        // A Type 11 line counts for the second test only when its IsMultiModule
                        // flag is nonzero. Example: class 1 with Type 11 and IsMultiModule 0
                        // passes only the first test and returns 0; with IsMultiModule 1 it
                        // returns 2.
                        if (isInOut == -1)
                        {
                            isInOut = 1;
                        }
                        else
                            isInOut = 2;
                    }
                }
            }
            return isInOut;
        }
        /// <summary>
        /// Picks a suffix from the cluster's IsRepeater flag, the node's MODELLO, the repeater
        /// number and, in one branch, Panel.Flag.IsPanel. Branches are tried in order and the first
        /// match wins. Combinations none of them cover return "". Two examples are a negative
        /// repeater with one of the first two models, and a repeater cluster whose model is neither
        /// the first string nor empty.
        /// </summary>
        public static string getGeneralModel(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int cluster, int nodo, int repeater = 0)
        {
            // A node on a non-repeater cluster with either of the two models and repeater 0 gets
            // the panel suffix.
            if (!_Ram_Globale.LanCluster[cluster].IsRepeater &&
                (_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA-ULTRA") &&
                repeater == 0)
                return "_max_panel";
            else if (!_Ram_Globale.LanCluster[cluster].IsRepeater &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO != "PRAESIDIA" &
                !_Ram_Globale.LanCluster[cluster].IsRepeater &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO != "PRAESIDIA-ULTRA" &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO != "REPEATER-HORNET")
            {
                // Reached for a non-repeater cluster whose model is none of the three strings
                // tested, including an empty model. The node's own IsPanel flag then chooses
                // between the two suffixes.
                if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].Panel.Flag.IsPanel == 1)
                    return "_compact_panel";
                else
                    return "_compact_repeater_hornet";
            }
            else if (!_Ram_Globale.LanCluster[cluster].IsRepeater &&
                (_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA-ULTRA") &&
                repeater > 0)
                return "_max_repeater_hornet";
            else if (_Ram_Globale.LanCluster[cluster].IsRepeater &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA")
                return "_max_repeater_cluster";
            else if (!_Ram_Globale.LanCluster[cluster].IsRepeater &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "REPEATER-HORNET")
                return "_compact_repeater_hornet";
            else if (_Ram_Globale.LanCluster[cluster].IsRepeater &&
                _Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "")
                return "_compact_repeater_cluster";
            else
                return "";
        }
        /// <summary>
        /// Builds the same kind of label as CreaStringOutIAS for a wider set of codes: BessPrg,
        /// AudioZone, TerminalPrg, the node RelePrg, LocalSmartLevel outputs and codes 114 to 119.
        /// Its model checks compare against the first model string only. For other models, cases 2,
        /// 3 and 27 append a space and a fixed text from group 253, so those results start with a
        /// space.
        /// </summary>
        public static string CreaStringOut(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, globaldatatype _DatiGlobali, int[] _A, AnchiseGeneral.T_GroupList_OUT p)
        {
            string Stringa = "";
            switch (p.A_tipo_OUT)
            {
                case 1:

                    Stringa = "(" + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 100);
                    // Same loop and device numbering as CreaStringOutIAS: module 0 loop 1 reads
                    // "02", and device 12 reads "012".
                    Stringa += (p.Modulo_OUT * 2 + (p.Loop_OUT + 1)).ToString("00") + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 101) + p.indice_OUT.ToString("000") + ")";
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.Modulo_OUT].LoopPrg[p.Loop_OUT].Device[p.indice_OUT].CommonLinePrg.Label;
                    Stringa += " " + AnchiseFunction.ConvertAny2Any((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[p.Modulo_OUT].LoopPrg[p.Loop_OUT].Device[p.indice_OUT].SerialNumber).ToString(), 10, 16);
                    break;

                case 2:
                    // Only this one model string shows the module number. Every other model,
                    // including the second one accepted by the IAS variant, gets the fixed text
                    // instead.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[p.Modulo_OUT].NacPrg[p.indice_OUT].CommonLinePrg.Label;
                    break;

                case 3:
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 103) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[p.Modulo_OUT].RelePrg[p.indice_OUT].Label;
                    break;

                case 4:
                    Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[p.Modulo_OUT].LinePrg[p.indice_OUT].Label;
                    break;
                case 5:
                    Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 105) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[p.Modulo_OUT].NacPrg[p.indice_OUT].CommonLinePrg.Label;
                    break;

                case 6:
                    Stringa += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    // The second text is chosen by offset, entry 101 plus indice_OUT: index 0
                    // reads entry 101 and index 2 reads entry 103. indice_OUT also indexes the
                    // BessPrg line whose label follows.
                    Stringa += " " + StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 101 + p.indice_OUT);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[p.Modulo_OUT].LinePrg[p.indice_OUT].Label;
                    break;
                case 37:
                    // Codes 37 and 27 read no label and end with a trailing space after the
                    // closing text.
                    Stringa += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 115) + " ";
                    break;
                case 27:
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                        Stringa += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.Modulo_OUT + 1);
                    else
                        Stringa += " " + StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);
                    Stringa += " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 115) + " ";
                    break;
                case 50:
                    // Code 50 shows only a text and indice_OUT plus one; code 51 shows a fixed
                    // text alone.
                    Stringa += StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 106) + " " + Convert.ToString(p.indice_OUT + 1);
                    break;
                case 51:
                    Stringa += StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 113);
                    break;
                case 150:
                    // The zone text and number sit inside parentheses, and the AudioZone label
                    // follows the closing one.
                    Stringa += "(" + StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 124) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += ") " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[p.indice_OUT].Label;
                    break;
                case 151:
                    // A fixed literal, not looked up through CercaStringa.
                    Stringa += "_CONTOSO EVAC END MSG";
                    break;
                case 61:
                    Stringa += StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 114) + " " + Convert.ToString(p.indice_OUT + 1);
                    // Terminal entries are selected by indice_OUT alone; Modulo_OUT is not read.
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[p.indice_OUT].CommonLinePrg.Label;
                    break;
                case 62:
                    Stringa += StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 103);
                    // The node holds a single RelePrg, so no index is used.
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.Label;
                    break;
                case 70:
                    // indice_OUT is split into a level and an output. Values 0 to 2 map to level 0
                    // with the index itself, 3 to 5 to level 1, 6 to 8 to level 2, and 9 and above
                    // to level 3, each using the remainder by 3. Example: 7 gives level 2, output
                    // 1; 10 gives level 3, output 1, and so does 13, because the level-3 range has
                    // no upper bound.
                    int indicesel = p.indice_OUT;
                    int tipo = 0;
                    int equ = 0;
                    if (indicesel < 3)
                    {
                        tipo = 0;
                        equ = indicesel;
                    }
                    else if (indicesel > 2 && indicesel < 6)
                    {
                        tipo = 1;
                        equ = indicesel % 3;
                    }
                    else if (indicesel > 5 && indicesel < 9)
                    {
                        tipo = 2;
                        equ = indicesel % 3;
                    }
                    else if (indicesel > 8)
                    {
                        tipo = 3;
                        equ = indicesel % 3;
                    }
                    // The shown number is the undivided indice_OUT plus one, while the label comes
                    // from LocalSmartLevel[tipo].Outputs[equ].
                    Stringa += StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113) + " " + Convert.ToString(p.indice_OUT + 1);
                    Stringa += " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalSmartLevel[tipo].Outputs[equ].Label;
                    break;
                case 114:
                case 115:
                case 116:
                case 117:
                case 118:
                case 119:
                    // The string entry is the code minus 3, so codes 114 to 119 read entries 111
                    // to 116 of group 322; no index or label is added.
                    Stringa += StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, p.A_tipo_OUT - 3);
                    break;
            }
            // An unlisted code, such as 7 or 100 that only CreaStringOutIAS handles, returns "".
            return Stringa;
        }
    }
}
