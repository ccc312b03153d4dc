/*
 * Upgrades a panel's in-memory programming image when its stored firmware-map versions are older
 * than a reference, and talks to the panel to test the link, read its identity and load its memory
 * map. AggiornaFw is the entry point for the upgrade. It checks the four stored version numbers
 * against fixed thresholds and the reference, asks the user to confirm, then runs AggiornaMoreInfo
 * (which uses ConversioneTipoSirena) and AggiornaDialerTo4G, and finally stamps the new versions.
 * Every method takes the global RAM structure by ref plus a cluster and panel index, so all edits
 * land in the caller's structure. NewTestConnection and PanelInfo build the same five-byte PIN
 * buffer before calling the panel.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Classe per la gestione delle comunicazioni di IAS
    /// </summary>
    public partial class AnchiseComm
    {

        /// <summary>
        /// Copies the dialer programming of the chosen node into DialPrg field by field: 15 phone
        /// entries, 100 actions, 10 SMS commands, the GSM volumes and the option block. AggiornaFw
        /// passes the same node's Dialer4G as DialPrg, so the copy ends up inside _SP_RAM itself.
        /// </summary>
        public void  AggiornaDialerTo4G(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel, ref AnchiseGeneral.T_RemoteDial4GPrg DialPrg)
        {
            
                // Only an enrolled dialer board is copied. If Enrolled is 0, DialPrg is left
                // exactly as it was.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.BoardCfg_Flags.Enrolled > 0)
                {
                

                    // Each phone entry copies a 20-byte number, a 6-byte customer code, its type
                    // and its recognised-call action.
                    for (int idx = 0; idx < 15; idx++)
                    {
                        for (int j = 0; j < 20; j++)
                        {
                            DialPrg.NumTel[idx].Numero[j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.NumTel[idx].Numero[j];
                        }

                        for (int j = 0; j < 6; j++)
                        {
                            DialPrg.NumTel[idx].CodCliente[j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.NumTel[idx].CodCliente[j];
                        }

                        DialPrg.NumTel[idx].Tipo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.NumTel[idx].Tipo;
                        DialPrg.NumTel[idx].ActionOnRecognized = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.NumTel[idx].ActionOnRecognized;
                        // Only bit 0 of the source Opzioni is looked at. When it is set, canale
                        // becomes 1. When it is clear, canale keeps whatever DialPrg already held.
                        if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.NumTel[idx].Opzioni, 0))
                            DialPrg.NumTel[idx].Opzioni.canale = 1;

                    }

                    // The 100 actions keep their index, so action i in the source becomes action i
                    // in DialPrg. That includes the zone, event and point ranges, block, cluster,
                    // panel and flags of each action body.
                    for (int i = 0; i < 100;i++)
                    {
                        DialPrg.Action[i].MaskNumeri = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].MaskNumeri;
                        DialPrg.Action[i].BodyAction.FromZone = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.FromZone;
                        DialPrg.Action[i].BodyAction.ToZone = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.ToZone;
                        DialPrg.Action[i].BodyAction.FromEvent = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.FromEvent;
                        DialPrg.Action[i].BodyAction.ToEvent = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.ToEvent;
                        DialPrg.Action[i].BodyAction.FromPoint = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.FromPoint;
                        DialPrg.Action[i].BodyAction.ToPoint = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.ToPoint;
                        DialPrg.Action[i].BodyAction.Block = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.Block;
                        DialPrg.Action[i].BodyAction.Cluster = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.Cluster;
                        DialPrg.Action[i].BodyAction.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.Panel;
                            
                        // Each action carries a 4-byte event code and 4 voice-message entries,
                        // copied element by element.
                        for (int j = 0; j < 4; j++)
                        {
                         DialPrg.Action[i].BodyAction.CodiceEvento[j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.CodiceEvento[j];
                        }
                        for (int j = 0; j < 4; j++)
                        {
                         DialPrg.Action[i].MessaggiVocali[j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].MessaggiVocali[j];
                        }
                        DialPrg.Action[i].IdxSms = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].IdxSms;
                        DialPrg.Action[i].BodyAction.Flags = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Action[i].BodyAction.Flags;
                    }

                    // Each of the 10 SMS commands copies 20 text bytes and its action value.
                    for (int i = 0; i < 10; i++)
                    {
                        for (int j = 0; j < 20; j++)
                        {
                            DialPrg.SmsCmdx[i].Text[j] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.SmsCmdx[i].Text[j];
                        }
                        DialPrg.SmsCmdx[i].Action = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.SmsCmdx[i].Action;
                    }

                    // The GSM volumes and the option fields are copied one by one, so any option
                    // field not named here is not carried over.
                    DialPrg.Gsm.VolumeIn = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Gsm.VolumeIn;
                    DialPrg.Gsm.VolumeOut = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Gsm.VolumeOut;

                    DialPrg.Options.DelayMissingPSTN = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Options.DelayMissingPSTN;
                    DialPrg.Options.CallAttempts = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Options.CallAttempts;
                    DialPrg.Options.RepeatMessage = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Options.RepeatMessage;
                    DialPrg.Options.VolumeVoce = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Options.VolumeVoce;
                    DialPrg.Options.VolumeDTMF = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Options.VolumeDTMF;
                    DialPrg.Options.VolumeToniIngPSTN = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Options.VolumeToniIngPSTN;
                    DialPrg.Options.Flags = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.Options.Flags;

                }
            
        }

        /// <summary>
        /// Fa in modo di settare il more info all'interno delle strutture dei lettori
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        public void AggiornaMoreInfo(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel)
        {
            // Walks 8 loop modules and 2 loops each, then 241 devices per loop. It only rewrites
            // MoreInfo on devices that pass all three filters: module Enrolled equal to exactly 1,
            // loop Type 4, and bit 4 set in the device's Enrolled byte.
            for (int i = 0; i < 8; i++)
            {
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Type == 4)
                        {
                            for (int k = 0; k < 241; k++)
                            {
                                // Enrolled is tested as a bit field here (bit 4), unlike the
                                // module test above, which compares the whole byte with 1.
                                if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Flags.Enrolled, 4))
                                {
                                    byte moreInfo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Flags.MoreInfo;
                                    // Bit 5 is cleared for every matching device type before the
                                    // switch. Example: MoreInfo 0x29 (bits 0, 3, 5) becomes 0x09.
                                    moreInfo = AnchiseFunction.SetBit(moreInfo, 5, false);
                                    switch (_SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Type)
                                    {
                                        // For KEY_READER_ACR, bits 0 and 3 are cleared as well.
                                        // Continuing the example, 0x09 becomes 0x00.
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_ACR:
                                            moreInfo = AnchiseFunction.SetBit(moreInfo, 0, false);
                                            moreInfo = AnchiseFunction.SetBit(moreInfo, 3, false);
                                            break;
                                        // These listed types, and any type not listed at all, keep
                                        // the value with only bit 5 cleared.
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.ECO3_KEY_READER:
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.ZERO3_KEY_READER:
                                           break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_OUT:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.INTERNAL_DEVICE_INFORMATIONS:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER2MODS:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_SERIAL_BUS:
                                            // KEY_READER_SERIAL_BUS starts again from the stored
                                            // MoreInfo, so the bit-5 clearing above does not apply
                                            // to it. A zero value is left at zero. Any other value
                                            // goes through ConversioneTipoSirena.
                                            moreInfo = _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Flags.MoreInfo;
                                            if (moreInfo != 0)
                                            {
                                                ConversioneTipoSirena(ref moreInfo);
                                            }
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_REMOTO:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_HDW_R1:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_HDW_R2:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_SPECIAL:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_HDW_RATIO:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_ATIPICAL:
                                            break;
                                        case (byte)AnchiseGeneral.Tag_Common_Line_Prg.typeDev.KEY_READER_2LINE:
                                            break;
                                    }
                                    // The result is written back for every device that passed the
                                    // filters, even when the switch left it unchanged.
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Device[k].CommonLinePrg.Flags.MoreInfo = moreInfo;
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fa in modo di settare il più info della sirena, dato come buffer un byte
        /// </summary>
        /// <param name="moreInfo"></param>
        public void ConversioneTipoSirena(ref byte moreInfo)
        {
            // Maps the 30 to 35 range onto 13 to 18 (value minus 17) and the 72 to 76 range onto 0
            // to 4 (value minus 72). Example: 32 becomes 15, and 74 becomes 2. Any other value,
            // including 36 to 71, is left unchanged.
            if (moreInfo == 30)
                moreInfo = 13;

            else if (moreInfo == 31)
                moreInfo = 14;

            else if (moreInfo == 32)
                moreInfo = 15;

            else if (moreInfo == 33)
                moreInfo = 16;

            else if (moreInfo == 34)
                moreInfo = 17;

            else if (moreInfo == 35)
                moreInfo = 18;

            else if (moreInfo == 72)
                moreInfo = 0;

            else if (moreInfo == 73)
                moreInfo = 1;

            else if (moreInfo == 74)
                moreInfo = 2;

            else if (moreInfo == 75)
                moreInfo = 3;

            else if (moreInfo == 76)
                moreInfo = 4;

        }

        /// <summary>
        /// Aggiornamento della versione
        /// </summary>
        /// <param name="versione"></param>
        /// <param name="_SP_RAM"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <param name="startAddress"></param>
        /// <param name="FirmaRomConfronto"></param>
        public void AggiornaFw(ref bool versione, ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel, byte startAddress, AnchiseGeneral.T_FirmaRom FirmaRomConfronto)
        {
            // versione is both input and output. If the caller passes false, nothing is checked
            // and it stays false. If it comes in true, it ends true only when the user confirms
            // and the conversion runs. Declining, or a panel already up to date, sets it to false.
            if (!versione)
                versione = false;
            else
            {
                // The model is matched by exact string, so these two names take the threshold path
                // and every other string takes the generic path.
                if ( _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA" )
                {
                    // A version set counts as outdated if any of PrgMap, Struct or Cmd is below 4,
                    // or RtMap is below 6. Example: 4, 4, 3, 6 is outdated because Cmd is 3.
                    if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion >= 4 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion >= 4 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion >= 4)
                    || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion < 6)
                    {
                        // Each branch asks for a yes/no confirmation with the same looked-up
                        // string. Only Yes changes anything.
                        if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 194, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            versione = true;

                            // All 1000 zones get BypassZone 10 and ClearAir 2, and MyDNS is
                            // overwritten. This happens only in this branch and in the generic
                            // branch, not in the else-if branch below.
                            for (int i = 0; i < 1000; i++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[i].BypassZone = 10;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[i].ClearAir = 2;
                            }
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MyDNS = 0x8080808;

                            //Update version 11
                            if ( !(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion >= 11 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion >= 11 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion >= 11)
                                || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion < 11)
                            {
                                // The version-11 and version-12 tests read the stored versions
                                // before they are overwritten at the end. Moving the stamping
                                // earlier would skip these steps.
                                AggiornaMoreInfo(ref _SP_RAM, Cluster, Panel);
                            }


                            //Update version 12
                            if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion >= 12 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion >= 12 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion >= 12)
                                || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion < 12)
                            {
                                // The dialer is copied into the same node's Dialer4G, and only if
                                // the node's dialer board is enrolled.
                                AggiornaDialerTo4G(ref  _SP_RAM, Cluster, Panel, ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer4G);
                            }

                            // The stored versions are replaced with the reference, so running the
                            // method again on the same image finds nothing to convert.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion = FirmaRomConfronto.PrgMapVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion = FirmaRomConfronto.StructVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion = FirmaRomConfronto.CmdVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion = FirmaRomConfronto.RtMapVersion;
                        }
                        else
                            versione = false;
                    }
                    else if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion >= FirmaRomConfronto.PrgMapVersion && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion >= FirmaRomConfronto.StructVersion && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion >= FirmaRomConfronto.CmdVersion)
                   || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion < FirmaRomConfronto.RtMapVersion)
                    {
                        // Reached when the thresholds of 4 and 6 are met but any of PrgMap, Struct
                        // or Cmd is below the reference, or RtMap is below it. The same 11 and 12
                        // steps run, without the zone and MyDNS reset.
                        if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 194, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {

                            //Update version 11
                            if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion >= 11 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion >= 11 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion >= 11)
                                || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion < 11)
                            {
                                AggiornaMoreInfo(ref _SP_RAM, Cluster, Panel);              
                            }


                            //Update version 12
                            if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion >= 12 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion >= 12 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion >= 12)
                                || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion < 12)
                            {
                                AggiornaDialerTo4G(ref _SP_RAM, Cluster, Panel, ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer4G);
                            }

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion = FirmaRomConfronto.PrgMapVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion = FirmaRomConfronto.StructVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion = FirmaRomConfronto.CmdVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion = FirmaRomConfronto.RtMapVersion;
                            // When all four stored versions already meet the reference, no prompt
                            // is shown and versione becomes false.
                            versione = true;
                        }
                        else
                            versione = false;
                    }
                    else
                        versione = false;
                }          
                else
                {
                    
                    
                    // Models other than the two names above are compared only against the
                    // reference versions.
                    if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion >= FirmaRomConfronto.PrgMapVersion
                        && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion >= FirmaRomConfronto.StructVersion 
                        && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion >= FirmaRomConfronto.CmdVersion)
                   || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion < FirmaRomConfronto.RtMapVersion)
                    {
                        if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 194, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            //Update version 5
                            if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion >= 5 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion >= 6 && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion >= 5)
                                || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion < 6)
                            {
                                // The threshold here is PrgMap 5, Struct 6, Cmd 5 and RtMap 6.
                                // Only the MoreInfo step runs on this path, never the dialer copy.
                                AggiornaMoreInfo(ref _SP_RAM, Cluster, Panel);
                            }

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.PrgMapVersion = FirmaRomConfronto.PrgMapVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.StructVersion = FirmaRomConfronto.StructVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.CmdVersion = FirmaRomConfronto.CmdVersion;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[startAddress].Panel.FirmaRom.RtMapVersion = FirmaRomConfronto.RtMapVersion;
                            versione = true;
                            // The zone and MyDNS reset comes after stamping here. It reads no
                            // versions, so the order does not change the result.
                            for (int i = 0; i < 1000; i++)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[i].BypassZone = 10;
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Zone[i].ClearAir = 2;
                            }
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MyDNS = 0x8080808;

                        }
                        else
                            versione = false;
                    }
                    else
                        versione = false;
                }
            }
        }



        /// <summary>
        /// Funzione che testa la connessione
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
        public bool NewTestConnection(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel)
        {
            // int_status is never changed, so the method returns true exactly when ret ends at 4.
            bool int_status = true;
            byte[] PwdSpecial = new byte[5];
            int ret;

            // The five PIN bytes start at 254. The user's PIN digits are written in, then the
            // panel's PIN digits overwrite them from index 0. Example: user "12" and panel "345"
            // give 3,4,5,254,254. A non-digit character or a PIN longer than five characters
            // throws here.
            for (int i = 0; i < PwdSpecial.Length; i++) PwdSpecial[i] = 254;
            for (int i = 0; i < _SP_RAM.CurrentUser.Pin_Panel.Length; i++) PwdSpecial[i] = Convert.ToByte(_SP_RAM.CurrentUser.Pin_Panel.Substring(i, 1));
            for (int i = 0; i < _SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Length; i++) PwdSpecial[i] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Substring(i, 1));

            ret = 0;

            if (!(_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud))
            {
                byte pModel = 0;
                // pModel is 1 only for "PRAESIDIA-ULTRA" and 0 for every other model.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") pModel = 1;

                // Only a return of 4 from TestConnesione counts as a working link.
                ret = TestConnesione(1, pModel, PwdSpecial, 253);
            }
            else
            {
                MyCloud myCloud = new MyCloud();
                // For the cloud channel, the test opens a direct cloud session with the channel's
                // client id, token and panel id. The session handle is written back into
                // channel.Handle. Any nonzero result means failure.
                if (myCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(),channel.ClientID,channel.Token,channel.ID_Panel,ref channel.Handle)!=0)
                {
                    return false; ;
                }
                // A successful cloud open is given the same code 4 as a successful direct test, so
                // the check below treats both alike.
                ret = 4;
            }
            if (!(ret == 4))
            {
                return false;
            }
            return int_status;
        }


        /// <summary>
        /// Funzione che legge le informazioni della centrale
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
        public bool PanelInfo(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel, ref byte brand, ref byte PanelModel)
        {
            bool ok = true;
            byte[] PwdSpecial = new byte[5];
            int ret;

            // Same PIN layout as in NewTestConnection. Here, though, an exception while reading
            // the panel PIN is swallowed, so the digits written before the error stay in the
            // buffer.
            for (int i = 0; i < PwdSpecial.Length; i++) PwdSpecial[i] = 254;
            for (int i = 0; i < _SP_RAM.CurrentUser.Pin_Panel.Length; i++) PwdSpecial[i] = Convert.ToByte(_SP_RAM.CurrentUser.Pin_Panel.Substring(i, 1));
            try
            {
                for (int i = 0; i < _SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Length; i++) PwdSpecial[i] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Pin_Panel.Substring(i, 1));
            }
            catch (Exception){ }

            ret = 0;

            // The channel's panel address is aligned with the node's Hornet address only when it
            // is already nonzero. A zero address stays zero and picks the gateway below.
            if (_myCanale.Panel != 0)
            {
                if (_myCanale.Panel != _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
            }

            // The gateway defaults to 0xa0. "PRAESIDIA-ULTRA" instead uses 0xfe when the channel
            // panel address is 0, and 0x96 otherwise.
            byte gateway = Convert.ToByte(0xa0);


            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
            {
                if (_myCanale.Panel == 0)
                    gateway = 0xfe;
                else
                    gateway = 0x96;

            }

            byte[] Buffer = new byte[75];
              
            // The reply is written into the 75-byte buffer. Any positive return is treated as
            // success.
            ret = channel.CommandPanelInfo(0, 0, 24, PwdSpecial, 0,0, gateway, 4,ref Buffer);



            if (ret > 0)
            {

                // The brand is read from byte 8 and the model code from byte 10. On failure the
                // method returns false and both ref outputs keep their previous values.
                brand = Buffer[8];
                PanelModel = Buffer[10];


                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
                {
                    // For "PRAESIDIA-MICRO", a model code of 3 also stores byte 11 as the node's
                    // Panel.Model.
                    if (Buffer[10] == 3) //IASMICROPSR
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Model = Buffer[11];
                    }
                }

            }
            else
                return false;
  
            return ok;
        }


        /// <summary>
        /// Fa in modo di caricare la mappa della memoria RAM realativa all'address specificato
        /// </summary>
        /// <param name="_SP_RAM"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
        public bool CaricaMapIAS(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel, ref RamMap _MappaRamIAS)
        {
            // ok stays false if LeggiFirmaRom throws, because the catch below swallows every
            // exception.
            bool ok = false;
            try
            {
                    // Reads the firmware signature first. CaricaAddress then uses the versions
                    // held in RepeaterIAS, so this call must come first for the map to match the
                    // panel.
                    ok = LeggiFirmaRom(ref _SP_RAM, 0x00, 255, Cluster, Panel, false,_myCanale.hornetGateway,1,0);
                    // CaricaAddress runs even when LeggiFirmaRom returned false. Only its own
                    // failure forces a false return.
                    if (!CaricaAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].RepeaterIAS.Panel.FirmaRom.PrgMapVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].RepeaterIAS.Panel.FirmaRom.StructVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].RepeaterIAS.Panel.FirmaRom.CmdVersion, _SP_RAM.LanCluster[Cluster].Nodo[Panel].RepeaterIAS.Panel.FirmaRom.RtMapVersion, Cluster,Panel , ref _SP_RAM, true, ref _MappaRamIAS))
                    {
                        return false;
                    } 
            }
            catch (Exception) { }
            // When the address load succeeds, the result is whatever LeggiFirmaRom returned.
            return ok;
        }
    }
}
