/*
 * Copies panel data between the in-memory model held in _SP_RAM and the memory of a panel reached
 * through _myCanale. The data covers image descriptor tables and bitmap bodies, dialer board
 * configuration, the 32 contact and 32 action labels, and the GUI style block. Every method first
 * sets _myCanale.Cluster (only when CambiaClusterCanele is true) and _myCanale.Panel, so the
 * transfer that follows goes to the chosen node. The read methods that use LongBuffer copy from
 * that cached snapshot when its length is not 1, and read live otherwise. Reads return false on a
 * short transfer or on an exception, and any entries already decoded stay in _SP_RAM.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region IMG_PANEL
        /// <summary>
        /// Reads the 800-byte image descriptor table at 0x600000 and then each image body it points
        /// to. When IndexRepeater is 100 it uses the IAS read and stores into ImgIAS. Any other
        /// value is passed as the repeater index and selects Img[IndexRepeater]. It returns true
        /// only if the table read and every image read return at least as many bytes as were asked
        /// for.
        /// </summary>
        public bool LeggiIMGPANEL(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater)
        {
            try
            {
                // The read methods here pass 0 as the first argument, and the write methods pass
                // 1; the image methods pass 51 as the second argument.
                AssegnaLabel(0, 51, Cluster, Panel, _SP_RAM, 0);
                bool Risultato = true;
                // A count of 0 is treated as 1, so at least one descriptor is attempted unless
                // FromPanel lies past the limit.
                HowManyPanel = HowManyPanel==0?(byte)1:HowManyPanel;


                // The table holds at most 800 / 8 = 100 descriptors of 8 bytes each. Asking for
                // more makes the parse index run past the buffer, and the exception handler then
                // returns false.
                byte[] bufDati = new byte[800];
                byte byLimitMax = 0;

                // The cluster on the channel is changed only on request; otherwise the cluster set
                // by an earlier call stays in use.
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    // Through a Hornet gateway the channel's panel field takes the gateway address
                    // stored for this node; otherwise it is 0.
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                // 255 sets the limit to 1, so the loops cover only index 0, and only when
                // FromPanel is 0.
                if (HowManyPanel == 255)
                {
                    byLimitMax = 1;
                }
                else
                {
                    // The sum is cast to byte and wraps. With FromPanel 2 and HowManyPanel 3 the
                    // limit is 5 and indexes 2, 3 and 4 are parsed. With FromPanel 250 and
                    // HowManyPanel 10 the sum 260 becomes 4, so the descriptor loop does not run.
                    byLimitMax = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 uiAddr = 0;
                int iRet = 0;
                // The table offset starts at 0 whatever FromPanel is, so descriptor FromPanel is
                // taken from table bytes 0 to 7, the next one from bytes 8 to 15, and so on.
                int i = 0;
                uiAddr = 0x600000;
                // 100 is the value that selects the IAS transfer path and the ImgIAS store instead
                // of a repeater index.
                if (IndexRepeater != 100)
                {
                    // The whole table is read once before parsing. The same return count is then
                    // checked on every pass of the loop below, so one short read fails on the
                    // first descriptor.
                    iRet = LeggiPacketStruct(ref bufDati, uiAddr, 800, 1, Convert.ToByte(IndexRepeater), _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    for (int pn = FromPanel; pn < byLimitMax; pn++)
                    {
                        //verifica ritorno corretto
                        if (iRet >= bufDati.Length)
                        {

                            // The start address is little-endian in bytes i to i+3. For example,
                            // bytes 0x20, 0x03, 0x60, 0x00 give 0x00600320. The length is read the
                            // same way from bytes i+4 to i+7.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[pn].addr_inizio = Convert.ToUInt32(Convert.ToUInt32(bufDati[i + 3]) * 256 * 256 * 256 + Convert.ToUInt32(bufDati[i + 2]) * 256 * 256 + Convert.ToUInt32(bufDati[i + 1]) * 256 + bufDati[i]);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[pn].lenImg = Convert.ToUInt32(Convert.ToUInt32(bufDati[i + 7]) * 256 * 256 * 256 + Convert.ToUInt32(bufDati[i + 6]) * 256 * 256 + Convert.ToUInt32(bufDati[i + 5]) * 256 + bufDati[i + 4]);
                            // Every descriptor read here is tagged "bmp"; the table carries no
                            // type byte.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[pn].ext = "bmp";

                            i += 8;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    //adesso eseguo lo scaricamento di tutte le immagini se  presenti
                    uiAddr += 800;
                    // Image bodies are fetched for indexes 0 up to the limit, not from FromPanel.
                    // Descriptors below FromPanel therefore keep whatever values _SP_RAM already
                    // held.
                    for (int sf = 0; sf < byLimitMax; sf++)
                    {
                        UInt32 len = 0;
                        // An entry is fetched only when its length is nonzero and differs from its
                        // start address. Any other entry leaves len at 0, and its File slot is set
                        // to null.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[sf].lenImg != 0)
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[sf].lenImg != _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[sf].addr_inizio)
                            {
                                len = Convert.ToUInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[sf].lenImg);
                                // The table buffer is replaced by one sized to this image, so the
                                // length check below compares against the image size.
                                bufDati = new byte[len];
                            }
                        if (len != 0)
                        {
                            uiAddr = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[sf].addr_inizio;
                            // The address comes from the descriptor, so images are read wherever
                            // the table says they are and in any order.
                            iRet = LeggiPacketStruct(ref bufDati, uiAddr, Convert.ToUInt32(bufDati.Length), 1, Convert.ToByte(IndexRepeater), _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                            //verifica ritorno corretto
                            if (iRet >= bufDati.Length)
                            {
                                // A fresh array receives the copy, so the stored file does not
                                // share the read buffer, which is replaced for the next image.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].File[sf].file = new byte[bufDati.Length];
                                bufDati.CopyTo(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].File[sf].file, 0);
                            }
                            else
                            {
                                // Returning here leaves earlier images stored and later File slots
                                // unchanged.
                                return false;
                            }
                            uiAddr = uiAddr + Convert.ToUInt32(bufDati.Length);
                        }
                        else
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].File[sf].file = null;
                    }
                }
                else
                {
                    // The IAS read also passes _SP_RAM.LenPacket and the constant 4, and it uses
                    // the buffer's full 800-byte length as the table size.
                    iRet = LeggiPacketStructIAS(ref bufDati, uiAddr, (uint)bufDati.Length, 1, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    for (int pn = FromPanel; pn < byLimitMax; pn++)
                    {
                        //verifica ritorno corretto
                        if (iRet >= bufDati.Length)
                        {

                            // The IAS descriptors use the same 8-byte little-endian layout as the
                            // repeater table and go into ImgIAS.Descrittore.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[pn].addr_inizio = Convert.ToUInt32(Convert.ToUInt32(bufDati[i + 3]) * 256 * 256 * 256 + Convert.ToUInt32(bufDati[i + 2]) * 256 * 256 + Convert.ToUInt32(bufDati[i + 1]) * 256 + bufDati[i]);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[pn].lenImg = Convert.ToUInt32(Convert.ToUInt32(bufDati[i + 7]) * 256 * 256 * 256 + Convert.ToUInt32(bufDati[i + 6]) * 256 * 256 + Convert.ToUInt32(bufDati[i + 5]) * 256 + bufDati[i + 4]);
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[pn].ext = "bmp";

                            i += 8;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    //adesso eseguo lo scaricamento di tutte le immagini se  presenti
                    uiAddr += 800;
                    // As in the repeater branch, bodies are fetched for indexes 0 up to the limit,
                    // and empty entries get a null file.
                    for (int sf = 0; sf < byLimitMax; sf++)
                    {
                        UInt32 len = 0;
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[sf].lenImg != 0)
                            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[sf].lenImg != _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[sf].addr_inizio)
                            {
                                len = Convert.ToUInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[sf].lenImg);
                                bufDati = new byte[len];
                            }
                        if (len != 0)
                        {
                            uiAddr = _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[sf].addr_inizio;
                            iRet = LeggiPacketStructIAS(ref bufDati, uiAddr, (uint)bufDati.Length, 1, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                            //verifica ritorno corretto
                            if (iRet >= bufDati.Length)
                            {
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.File[sf].file = new byte[bufDati.Length];
                                bufDati.CopyTo(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.File[sf].file, 0);
                            }
                            else
                            {
                                return false;
                            }
                            uiAddr = uiAddr + Convert.ToUInt32(bufDati.Length);
                        }
                        else
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.File[sf].file = null;
                    }
                }

                // This is reached only when no read came back short, because every failure returns
                // false directly.
                return Risultato;
            }
            catch (Exception ex)
            {
                // The exception message is shown to the user before false is returned.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the image descriptor table to 0x600000 and then the image bodies right after it.
        /// It is the inverse of LeggiIMGPANEL, with the same choice between the Img[IndexRepeater]
        /// and ImgIAS paths. It returns false if any packet write reports 0 or less, or if an
        /// exception occurs.
        /// </summary>
        public bool ScriviIMGPANEL(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater)
        {
            try
            {
                // The 1 here, against the 0 used by the reads, is the only difference in this call
                // between reading and writing.
                AssegnaLabel(1, 51, Cluster, Panel, _SP_RAM, 0);
                byte[] bufDati = new byte[800];
                bool Risultato = true;
                // Although declared as int, the limit still goes through a byte cast below, so it
                // wraps the same way as in the read.
                int byLimitMax = 0;

                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }
                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;

                if (HowManyPanel == 255)
                {
                    byLimitMax = 1;
                }
                else
                {
                    byLimitMax = (byte)(FromPanel + HowManyPanel);
                }

                int i = 0;

                

                // Descriptors are packed from FromPanel at table offset 0. Slots that are not
                // filled stay zero, because the 800-byte buffer is new.
                if (IndexRepeater != 100)
                {
                    //costruisco il pacchetto
                    for (int pn = FromPanel; pn < byLimitMax; pn++)
                    {
                        byte[] DataUI = new byte[4];
                        // The four bytes that AddressUiToByte returns are stored in reverse order
                        // of their DataUI index. The length is packed the same way into bytes i+4
                        // to i+7.
                        AnchiseFunction.AddressUiToByte(ref DataUI, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[pn].addr_inizio);
                        bufDati[i] = DataUI[3];
                        bufDati[i + 1] = DataUI[2];
                        bufDati[i + 2] = DataUI[1];
                        bufDati[i + 3] = DataUI[0];
                        AnchiseFunction.AddressUiToByte(ref DataUI, _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[pn].lenImg);
                        bufDati[i + 4] = DataUI[3];
                        bufDati[i + 5] = DataUI[2];
                        bufDati[i + 6] = DataUI[1];
                        bufDati[i + 7] = DataUI[0];
                        i += 8;
                    }

                    //SALVO LA RIGA
                    UInt32 uiAddr;
                    // The table is always written in full, all 800 bytes, at the fixed address
                    // that LeggiIMGPANEL reads.
                    uiAddr = 0x600000;
                    // A failed table write only clears Risultato here. The next image write then
                    // returns false; with no images, the final return carries the false.
                    Risultato &= (ScriviPacketStruct(bufDati, uiAddr, 800, 1, Convert.ToByte(IndexRepeater)) > 0);
                    //adesso scrivo il contenuto delle immagini a seconda di quale immagine  presente

                    uiAddr += 800;

                    // Bodies are written back to back from 0x600000 + 800, each at the address
                    // following the previous one. The stored addr_inizio values are not used as
                    // write addresses.
                    for (int rg = 0; rg < byLimitMax; rg++)
                    {
                        int len = 0;
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[rg].lenImg != 0)
                            len = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].Descrittore[rg].lenImg);
                        // An entry with length 0 gets an empty buffer, and nothing is written for
                        // it.
                        bufDati = new byte[len];
                        if (len > 0)
                        {
                            // The stored file must be non-null and no longer than lenImg, or
                            // CopyTo throws and the handler returns false. A shorter file is
                            // padded with zeros up to lenImg.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Img[IndexRepeater].File[rg].file.CopyTo(bufDati, 0);
                            Risultato &= (ScriviPacketStruct(bufDati, uiAddr, Convert.ToInt32(len), 1, Convert.ToByte(IndexRepeater)) > 0);
                            if (Risultato)
                            {
                                // The next image address advances by this image's length; for
                                // example, a first image of 1000 bytes leaves the next one at
                                // 0x600320 + 1000.
                                uiAddr = uiAddr + Convert.ToUInt32(bufDati.Length);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    for (int pn = FromPanel; pn < byLimitMax; pn++)
                    {
                        byte[] DataUI = new byte[4];
                        AnchiseFunction.AddressUiToByte(ref DataUI, _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[pn].addr_inizio);
                        bufDati[i] = DataUI[3];
                        bufDati[i + 1] = DataUI[2];
                        bufDati[i + 2] = DataUI[1];
                        bufDati[i + 3] = DataUI[0];
                        AnchiseFunction.AddressUiToByte(ref DataUI, _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[pn].lenImg);
                        bufDati[i + 4] = DataUI[3];
                        bufDati[i + 5] = DataUI[2];
                        bufDati[i + 6] = DataUI[1];
                        bufDati[i + 7] = DataUI[0];
                        i += 8;
                    }

                    //SALVO LA RIGA
                    UInt32 uiAddr;
                    uiAddr = 0x600000;
                    // The IAS write passes the buffer's full 800-byte length, along with LenPacket
                    // and the timeouts from _SP_RAM.
                    Risultato &= (ScriviPacketStructIAS(bufDati, uiAddr, bufDati.Length, 1, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0);
                    //adesso scrivo il contenuto delle immagini a seconda di quale immagine  presente

                    uiAddr += 800;

                    for (int rg = 0; rg < byLimitMax; rg++)
                    {
                        int len = 0;
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[rg].lenImg != 0)
                            len = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.Descrittore[rg].lenImg);
                        bufDati = new byte[len];
                        if (len > 0)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].ImgIAS.File[rg].file.CopyTo(bufDati, 0);
                            // Each IAS body is written at the running address, as in the repeater
                            // branch.
                            Risultato &= (ScriviPacketStructIAS(bufDati, uiAddr, bufDati.Length, 1, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP) > 0);
                            if (Risultato)
                            {
                                uiAddr = uiAddr + Convert.ToUInt32(bufDati.Length);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                return Risultato;
            }
            catch (Exception)
            {
                // Unlike the read methods, a failure here shows no message and just returns false.
                return false;
            }
        }
        #endregion

        #region DIALER
        /// <summary>
        /// Reads the dialer block for each index in the range, then decodes it into Dialer,
        /// Dialer4G or DialerCompact, depending on the node's MODELLO and on the PrgMapVersion of
        /// repeater 0. It returns false on a short read or an exception.
        /// </summary>
        public bool LeggiDialer(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 30, Cluster, Panel, _SP_RAM, 0);
                bool Risultato = true;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                // The block size depends on the model: 4072 for "PRAESIDIA" and "PRAESIDIA-ULTRA",
                // 4027 for any other model, and 7616 for either PRAESIDIA model when PrgMapVersion
                // is 12 or higher.
                byte[] bufDati = new byte[4072];
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
                {
                    bufDati = new byte[4027];
                }

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    bufDati = new byte[4072];
                }

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" ||
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // All four comparisons test the same value, so the size becomes 7616 exactly
                    // when PrgMapVersion is at least 12.
                    if ((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12
                        && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12
                        && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12)
                        || _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12)
                        bufDati = new byte[7616];
                }

                byte byLimitMax = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                {
                    byLimitMax = 1;
                }
                else
                {
                    byLimitMax = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 uiAddr = 0;
                int iRet = 0;
                int i = 0; ;

                for (int pn = FromPanel; pn < byLimitMax; pn++)
                {
                    // Each index has its own block at DialModulePrg + pn * DIALLERSTRUCT_SIZE.
                    uiAddr = (uint)(MappaRam.DialModulePrg + pn * AnchiseGeneral.DIALLERSTRUCT_SIZE);
                    // A LongBuffer of length 1 means no snapshot is held, so the block is read
                    // live; otherwise it is copied from the snapshot.
                    if (LongBuffer.Length == 1)
                    {
                        iRet = LeggiPacketStruct(ref bufDati, uiAddr, Convert.ToUInt32(bufDati.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
                    }
                    else
                    {
                        // The snapshot starts at LoopModulePrg, so the block's offset in it is the
                        // distance from there to DialModulePrg, plus the per-index step.
                        UInt32 diff = MappaRam.DialModulePrg - MappaRam.LoopModulePrg;
                        Array.Copy(LongBuffer, diff + pn * AnchiseGeneral.DIALLERSTRUCT_SIZE, bufDati, 0, bufDati.Length);
                        iRet = bufDati.Length;
                    }
                    //verifica ritorno corretto
                    if (iRet >= bufDati.Length)
                    {

                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" ||
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // Unlike the image tables, the serial number is big-endian: bytes
                            // 0x00, 0x01, 0xE2, 0x40 give 123456.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.SerialNumber = Convert.ToUInt32((Convert.ToUInt32(bufDati[i]) * 256 * 256 * 256) + (Convert.ToUInt32(bufDati[i + 1]) * 256 * 256) + (Convert.ToUInt32(bufDati[i + 2]) * 256) + bufDati[i + 3]);
                            // Bit 0 of byte i+6 sets Enrolled to 1. Bit 4 overrides this with the
                            // raw byte, so 0x11 gives 17. If neither bit is set, Enrolled keeps
                            // its previous value.
                            if (AnchiseFunction.IsBitSet(bufDati[i + 6], 0))
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.BoardCfg_Flags.Enrolled = 1;

                            if (AnchiseFunction.IsBitSet(bufDati[i + 6], 4))
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer.BoardCfg.BoardCfg_Flags.Enrolled = bufDati[i + 6];
                            // The expression is true exactly when PrgMapVersion is below 12, which
                            // selects the older Dialer layout.
                            if (!(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12
                                && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12
                                && _SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 12)
                                || (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12))
                            {

                                //versioni fino a 12
                                i += 8;


                                //lettura versione della scheda 2 byte
                                i += 2;
                                // BuffToStruct is given the whole buffer rather than i, so the
                                // advances of i above do not change what it decodes.
                                BuffToStruct(bufDati, ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer);
                            }
                            else
                            {
                                // From version 12 the serial number and the raw enrolled byte are
                                // also stored in Dialer4G, after the same values were written into
                                // Dialer.BoardCfg above.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer4G.BoardCfg.SerialNumber = Convert.ToUInt32((Convert.ToUInt32(bufDati[i]) * 256 * 256 * 256) + (Convert.ToUInt32(bufDati[i + 1]) * 256 * 256) + (Convert.ToUInt32(bufDati[i + 2]) * 256) + bufDati[i + 3]);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled = bufDati[i + 6];

                                //lettura versione della scheda 2 byte
                                i += 8;
                                i += 2;
                                BuffToStruct(bufDati, ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Dialer4G);
                            }
                        }
                        else
                        {
                            // Compact dialers keep the enrolled flag in bit 0 of byte 0 and the
                            // version in byte 1. Both are set explicitly, before the full buffer
                            // is decoded into DialerCompact.
                            if (AnchiseFunction.IsBitSet(bufDati[0], 0))
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Enrolled = 1;
                            else
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Enrolled = 0;

                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.Version = bufDati[1];
                            BuffToStruct(bufDati, ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact);

                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return Risultato;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Reads the 32 contact labels into DialerCompact.NumTel[].Label, from the block at
        /// ContactLabels for each index in the range, live or from the LongBuffer snapshot. It
        /// returns false on a short read or an exception.
        /// </summary>
        public bool LeggiLabelContact(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 30, Cluster, Panel, _SP_RAM, 0);
                bool Risultato = true;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                // 640 bytes hold 32 labels of 20 bytes each.
                byte[] bufDati = new byte[640];

                byte byLimitMax = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                {
                    byLimitMax = 1;
                }
                else
                {
                    byLimitMax = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 uiAddr = 0;
                int iRet = 0;
                int i = 0; ;

                for (int pn = FromPanel; pn < byLimitMax; pn++)
                {
                    // The per-index step is DIALLERSTRUCT_SIZE, the same step the dialer blocks
                    // use.
                    uiAddr = (uint)(MappaRam.ContactLabels + pn * AnchiseGeneral.DIALLERSTRUCT_SIZE);
                    if (LongBuffer.Length == 1)
                    {
                        iRet = LeggiPacketStruct(ref bufDati, uiAddr, Convert.ToUInt32(bufDati.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                    }
                    else
                    {
                        // The cached path offsets from ContactLabels, the same place as the live
                        // read.
                        UInt32 diff = MappaRam.ContactLabels - MappaRam.LoopModulePrg;
                        Array.Copy(LongBuffer, diff + pn * AnchiseGeneral.DIALLERSTRUCT_SIZE, bufDati, 0, bufDati.Length);
                        iRet = bufDati.Length;
                    }
                    //verifica ritorno corretto
                    if (iRet >= bufDati.Length)
                    {

                        // Label cn is decoded by LeggiStringa from the 20-byte slot at offset i; i
                        // is not reset between indexes.
                        for (int cn = 0; cn < 32; cn++)
                        {
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[cn].Label, bufDati, i);
                            i += 20;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }
                return Risultato;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the 140-byte GUI style block into a new GUIStyle array on the node. This method
        /// makes no AssegnaLabel call. It returns false on a short read or an exception.
        /// </summary>
        public bool LeggiGuiStyle(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool Risultato = true;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] bufDati = new byte[140];

                byte byLimitMax = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                {
                    byLimitMax = 1;
                }
                else
                {
                    byLimitMax = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 uiAddr = 0;
                int iRet = 0;

                for (int pn = FromPanel; pn < byLimitMax; pn++)
                {
                    // The address does not depend on pn, so each pass reads the same block and
                    // stores the same bytes again.
                    uiAddr = MappaRam.GuiStylePrg;
                    if (LongBuffer.Length == 1)
                    {
                        iRet = LeggiPacketStruct(ref bufDati, uiAddr, Convert.ToUInt32(bufDati.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                    }
                    else
                    {
                        UInt32 diff = MappaRam.GuiStylePrg - MappaRam.LoopModulePrg;
                        // The snapshot copy takes the GUI block at its fixed offset from
                        // LoopModulePrg, with no per-index step.
                        Array.Copy(LongBuffer, diff, bufDati, 0, bufDati.Length);
                        iRet = bufDati.Length;
                    }
                    //verifica ritorno corretto
                    if (iRet >= bufDati.Length)
                    {
                        // A new array replaces any earlier GUIStyle, so the stored style never
                        // shares the read buffer.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].GUIStyle = new byte[140];
                        for (int cn = 0; cn < bufDati.Length; cn++)
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].GUIStyle[cn] = bufDati[cn];
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return Risultato;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Reads the 32 action labels into DialerCompact.ActionLabel[] in the same way as the
        /// contact labels, from the block at DialActionLabels. It returns false on a short read or
        /// an exception.
        /// </summary>
        public bool LeggiLabelAction(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                AssegnaLabel(0, 30, Cluster, Panel, _SP_RAM, 0);
                bool Risultato = true;
                HowManyPanel = HowManyPanel == 0 ? (byte)1 : HowManyPanel;

                byte[] bufDati = new byte[640];

                byte byLimitMax = 0;

                if (CambiaClusterCanele)
                    _myCanale.Cluster = Cluster;
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                }

                if (HowManyPanel == 255)
                {
                    byLimitMax = 1;
                }
                else
                {
                    byLimitMax = (byte)(FromPanel + HowManyPanel);
                }

                UInt32 uiAddr = 0;
                int iRet = 0;
                int i = 0; ;

                for (int pn = FromPanel; pn < byLimitMax; pn++)
                {
                    // Each index steps by DIALLERSTRUCT_SIZE from DialActionLabels.
                    uiAddr = (uint)(MappaRam.DialActionLabels + pn * AnchiseGeneral.DIALLERSTRUCT_SIZE);
                    if (LongBuffer.Length == 1)
                    {
                        iRet = LeggiPacketStruct(ref bufDati, uiAddr, Convert.ToUInt32(bufDati.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);

                    }
                    else
                    {
                        // As with the contact labels, the cached path slices at the DialActionLabels
                        // offset.
                        UInt32 diff = MappaRam.DialActionLabels - MappaRam.LoopModulePrg;
                        Array.Copy(LongBuffer, diff + pn * AnchiseGeneral.DIALLERSTRUCT_SIZE, bufDati, 0, bufDati.Length);
                        iRet = bufDati.Length;
                    }
                    //verifica ritorno corretto
                    if (iRet >= bufDati.Length)
                    {

                        // Each action label takes a 20-byte slot; 32 slots fill the 640-byte
                        // buffer.
                        for (int cn = 0; cn < 32; cn++)
                        {
                            LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.ActionLabel[cn], bufDati, i);
                            i += 20;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }
                return Risultato;


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Packs the 32 contact labels into one 640-byte block and writes it to ContactLabels.
        /// There is no try/catch, so exceptions reach the caller. FromPanel and HowManyPanel do not
        /// affect the address or the data.
        /// </summary>
        public bool ScriviLabelContact(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            AssegnaLabel(1, 30, Cluster, Panel, _SP_RAM, 0);
            byte[] bufDati = new byte[640];
            bool Risultato = true;

            if (DaHornetGateway)
            {
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                _myCanale.Panel = 0;
            }
            if (CambiaClusterCanele)
                _myCanale.Cluster = Cluster;

            int i = 0;

            // The block goes to ContactLabels with no per-index offset, the same address the read
            // uses for index 0.
            UInt32 uiAddr = MappaRam.ContactLabels;
            for (int cn = 0; cn < 32; cn++)
            {
                // ScriviStringa places label cn in the 20-byte slot at offset cn * 20.
                ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[cn].Label, ref bufDati, i);
                i += 20;
            }
            // A result above 0 counts as success; 640 fits the 16-bit length this overload takes.
            Risultato &= (ScriviPacketStruct(bufDati, uiAddr, Convert.ToUInt16(bufDati.Length)) > 0);


            return Risultato;
        }
        /// <summary>
        /// Packs the 32 action labels into one 640-byte block and writes it to DialActionLabels,
        /// with the same channel setup as ScriviLabelContact. There is no try/catch, so exceptions
        /// reach the caller.
        /// </summary>
        public bool ScriviLabelAction(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            AssegnaLabel(1, 30, Cluster, Panel, _SP_RAM, 0);
            byte[] bufDati = new byte[640];
            bool Risultato = true;

            if (DaHornetGateway)
            {
                _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
            }
            else
            {
                _myCanale.Panel = 0;
            }
            if (CambiaClusterCanele)
                _myCanale.Cluster = Cluster;

            int i = 0;

            UInt32 uiAddr = MappaRam.DialActionLabels;
            for (int cn = 0; cn < 32; cn++)
            {
                // Action label cn goes into the 20-byte slot at offset cn * 20, the layout
                // LeggiLabelAction decodes.
                ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.ActionLabel[cn], ref bufDati, i);
                i += 20;
            }
            // The result is true only if the single packet write returns a value above 0.
            Risultato &= (ScriviPacketStruct(bufDati, uiAddr, Convert.ToUInt16(bufDati.Length)) > 0);


            return Risultato;
        }
        #endregion
    }
}
