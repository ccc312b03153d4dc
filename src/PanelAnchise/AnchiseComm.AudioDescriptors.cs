/*
 * Moves panel configuration and audio data between the host and the panel or its module, through
 * the channel object _myCanale and the shared RAM image Tag_RAM_Globale. CaricaFileLanMap rebuilds
 * one node's LAN map list from an XML file, and CreaFileOnvif_INI writes that node's ONVIF camera
 * preset tokens to an INI file. The audio-descriptor readers decode 32-byte records from a
 * 1920-byte table into a node's AudioFile entries, or compare the records with those entries.
 * LeggiAudioFileOnModulo then fetches each file body using the StartAddress and Length those
 * readers stored, so the descriptors must be loaded first. The remaining methods write the STIPA
 * body with a length prefix, and write or read a single SD clock byte at a fixed address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MetroFramework.Controls;
using NLog;
using static PanelAnchise.AnchiseComm;

namespace PanelAnchise
{
    #region "Linguaggi FUN-LAN"
    public partial class AnchiseComm
    {
        /// <summary>
        /// Any exception ends the whole load and returns false. Maps already added to the list by
        /// then stay in it, and the map being parsed when the error happened is not added.
        /// </summary>
        private bool CaricaFileLanMap(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string xmlFilename, byte Cluster, byte Panel)
        {
            try
            {
                // Separator between the image names packed into one mapobject "img" element.
                string[] SeparatoreI = { ("|#|") };

                System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(xmlFilename);

                // The node's map list is replaced before parsing, so a load that fails partway
                // leaves only the maps read so far and none of the old ones.
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps = null;
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps = new System.Collections.Generic.List<AnchiseGeneral.T_LanMap>();

                // Descendants searches at any depth, so "map" elements nested anywhere in the
                // document are all loaded.
                foreach (System.Xml.Linq.XElement map in doc.Descendants("map"))
                {
                    // A missing required element makes Element return null, so .Value throws and
                    // the outer catch ends the load.
                    int id = Int32.Parse(map.Element("id").Value);
                    string label = map.Element("label").Value;
                    // The map background path has the placeholder prefix swapped for the local
                    // offline folder. Object, link and button images instead have the prefix
                    // removed, and the offline folder is added back only when their image is
                    // loaded.
                    string img = map.Element("img").Value.Replace(ftp_file_fake_path, offline_file_path);

                    AnchiseGeneral.T_LanMap o = new AnchiseGeneral.T_LanMap(id, img, label);

                    // Only in Cloud mode is the image file read from disk and its bytes kept in
                    // FileData, so a missing file stops the whole load only in that mode.
                    if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                    {
                        System.Drawing.Image returnImage = System.Drawing.Image.FromFile(o.ImgFileName);
                        o.FileData = AnchiseFunction.ImageToByte(returnImage);
                    }

                    // The three child lists are created empty, so a map with no objects, links or
                    // buttons still has non-null lists.
                    o.LanObj = new List<AnchiseGeneral.T_LanMap_Object>();
                    o.LanLink = new List<AnchiseGeneral.T_LanMap_Link>();
                    o.LanBtn = new List<AnchiseGeneral.T_LanMap_Button>();

                    foreach (System.Xml.Linq.XElement objmap in map.Descendants("mapobject"))
                    {
                        int objid = Int32.Parse(objmap.Element("id").Value);
                        int objType = Int32.Parse(objmap.Element("type").Value);
                        string objLbl = objmap.Element("label").Value;
                        // Default counter value, which both branches below overwrite.
                        int objct = -1;
                        int objClass = 0;
                        // The "classe" element is optional; when it is absent or not a number, the
                        // error is logged and the class stays 0.
                        try
                        {
                            objClass = Int32.Parse(objmap.Element("classe").Value);
                        }
                        catch
                        {
                            logger.Error("è stata scritta una versione delle mappe con una versione del software più vecchia dio quella che è stata usata per leggere!!");
                        }
                        // For type 132 the stored counter is one more than the XML value, e.g.
                        // counter 4 becomes 5. Buttons below follow the same rule.
                        if (objType == 132)
                            objct = Int32.Parse(objmap.Element("counter").Value) + 1;
                        else
                            objct = Int32.Parse(objmap.Element("counter").Value);

                        int loop = Int32.Parse(objmap.Element("loop").Value);
                        int pan = Int32.Parse(objmap.Element("panel").Value);
                        // StringSplitOptions.None keeps empty pieces, so image slots keep their
                        // positions even when some are blank.
                        string[] imgObj = objmap.Element("img").Value.Split(SeparatoreI, StringSplitOptions.None);
                        for (int i = 0; i < imgObj.Length; i++)
                        {
                            // An image that refers to the default-point path is blanked, and the
                            // placeholder prefix is stripped from the rest.
                            if (imgObj[i].Contains(ftp_def_point_path)) imgObj[i] = "";
                            imgObj[i] = imgObj[i].Replace(ftp_file_fake_path, "");
                        }
                        // Position and size are "a,b" pairs. For example, pos "120,45" gives x=120
                        // and y=45, and a value without a comma throws on index [1].
                        int x = Int32.Parse(objmap.Element("pos").Value.Split(',')[0]);
                        int y = Int32.Parse(objmap.Element("pos").Value.Split(',')[1]);
                        int w = Int32.Parse(objmap.Element("size").Value.Split(',')[0]);
                        int h = Int32.Parse(objmap.Element("size").Value.Split(',')[1]);
                        // linkmap and typePanel are optional: they keep -1 and 1 when the element
                        // is missing or cannot be parsed.
                        int linkMap = -1;
                        int typePanel = 1;
                        try
                        {
                            linkMap = Int32.Parse(objmap.Element("linkmap").Value);
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            typePanel = Int32.Parse(objmap.Element("typePanel").Value);
                        }
                        catch (Exception)
                        {
                        }

                        AnchiseGeneral.T_LanMap_Object oObj = new AnchiseGeneral.T_LanMap_Object(objid, objType, pan, objct, loop, objLbl, 6);
                        // The int values are narrowed to ushort, which keeps only the low 16 bits,
                        // so a negative or very large coordinate in the XML is stored wrapped.
                        oObj.Rect.x = (ushort)x;
                        oObj.Rect.y = (ushort)y;
                        oObj.Rect.width = (ushort)w;
                        oObj.Rect.height = (ushort)h;
                        oObj.Panel = pan;
                        oObj.ImgFileName = imgObj;
                        oObj.Classe = objClass;
                        oObj.LinkMap = linkMap;
                        oObj.typePanel = typePanel;

                        // Each non-empty image slot is loaded in turn and each one overwrites
                        // FileData, so the object ends up with the bytes of the last non-empty
                        // image in its list.
                        if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                        {
                            for (int i = 0; i < oObj.ImgFileName.Length; i++)
                            {
                                if (oObj.ImgFileName[i] != "")
                                {
                                    string ImgName = oObj.ImgFileName[i];
                                    // The offline folder is prepended only when the name does not
                                    // already contain it, so a full path is not prefixed twice.
                                    if (ImgName.Contains(@offline_file_path) == false)
                                        ImgName = offline_file_path + ImgName;


                                    System.Drawing.Image returnImage = System.Drawing.Image.FromFile(ImgName);
                                    oObj.FileData = AnchiseFunction.ImageToByte(returnImage);
                                }
                            }
                        }
                        o.LanObj.Add(oObj);
                    }

                    // Links carry a single image name and no id, type or linkmap. Like objects,
                    // they are collected from any depth under the map.
                    foreach (System.Xml.Linq.XElement linkmap in map.Descendants("maplink"))
                    {
                        int lct = Int32.Parse(linkmap.Element("counter").Value);
                        string llabel = linkmap.Element("label").Value;
                        string lFilename = linkmap.Element("img").Value.Replace(ftp_file_fake_path, "");
                        int x = Int32.Parse(linkmap.Element("pos").Value.Split(',')[0]);
                        int y = Int32.Parse(linkmap.Element("pos").Value.Split(',')[1]);
                        int width_ = Int32.Parse(linkmap.Element("size").Value.Split(',')[0]);
                        int height_ = Int32.Parse(linkmap.Element("size").Value.Split(',')[1]);
                        // Defaults to 1 when "typePanel" is absent or invalid.
                        int typePanel = 1;
                        try
                        {
                            typePanel = Int32.Parse(linkmap.Element("typePanel").Value);
                        }
                        catch (Exception)
                        {
                        }

                        AnchiseGeneral.T_LanMap_Link lm = new AnchiseGeneral.T_LanMap_Link();
                        lm.Counter = lct;
                        lm.Label = llabel;
                        lm.ImgFileName = lFilename;
                        lm.Rect.x = (ushort)x;
                        lm.Rect.y = (ushort)y;
                        lm.Rect.width = (ushort)width_;
                        lm.Rect.height = (ushort)height_;
                        lm.typePanel = typePanel;

                        // In Cloud mode, a link with an image name has that file loaded into
                        // FileData; a link with an empty name has nothing loaded.
                        if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                        {
                            if (lm.ImgFileName != "")
                            {
                                string ImgName = lm.ImgFileName;
                                if (ImgName.Contains(@offline_file_path) == false)
                                    ImgName = offline_file_path + ImgName;
                                System.Drawing.Image returnImage = System.Drawing.Image.FromFile(ImgName);
                                lm.FileData = AnchiseFunction.ImageToByte(returnImage);
                            }
                        }

                        o.LanLink.Add(lm);
                    }

                    // Buttons parse like objects, with an action code, a single image name and the
                    // same counter adjustment for type 132.
                    foreach (System.Xml.Linq.XElement btn in map.Descendants("button"))
                    {
                        int action = Int32.Parse(btn.Element("action").Value);
                        string btnlabel = btn.Element("label").Value;
                        int type = Int32.Parse(btn.Element("type").Value);
                        int btnct = -1;
                        if (type == 132)
                            btnct = Int32.Parse(btn.Element("counter").Value) + 1;
                        else
                            btnct = Int32.Parse(btn.Element("counter").Value);
                        int loop = Int32.Parse(btn.Element("loop").Value);
                        int pan = Int32.Parse(btn.Element("panel").Value);
                        // The placeholder prefix is removed here; it is re-added as the offline
                        // folder only when the image is loaded in Cloud mode.
                        string Filename = btn.Element("img").Value.Replace(ftp_file_fake_path, "");
                        int x = Int32.Parse(btn.Element("pos").Value.Split(',')[0]);
                        int y = Int32.Parse(btn.Element("pos").Value.Split(',')[1]);
                        int width_ = Int32.Parse(btn.Element("size").Value.Split(',')[0]);
                        int height_ = Int32.Parse(btn.Element("size").Value.Split(',')[1]);
                        int typePanel = 1;
                        try
                        {
                            typePanel = Int32.Parse(btn.Element("typePanel").Value);
                        }
                        catch (Exception)
                        {
                        }

                        // Panel is passed to the constructor and also assigned again below.
                        AnchiseGeneral.T_LanMap_Button t = new AnchiseGeneral.T_LanMap_Button(action, type, btnct, pan, btnlabel, loop);
                        t.ImgFileName = Filename;
                        t.Rect.x = (ushort)x;
                        t.Rect.y = (ushort)y;
                        t.Rect.width = (ushort)width_;
                        t.Rect.height = (ushort)height_;
                        t.Panel = pan;
                        t.typePanel = typePanel;

                        if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                        {
                            if (t.ImgFileName != "")
                            {
                                string ImgName = t.ImgFileName;
                                if (ImgName.Contains(@offline_file_path) == false)
                                    ImgName = offline_file_path + ImgName;
                                System.Drawing.Image returnImage = System.Drawing.Image.FromFile(ImgName);
                                t.FileData = AnchiseFunction.ImageToByte(returnImage);
                            }
                        }

                        o.LanBtn.Add(t);
                    }

                    // A map is added only after all its objects, links and buttons have parsed.
                    _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps.Add(o);
                }

                return true;

            }
            catch (Exception ex)
            {
                // The error goes only to the console, prefixed with the base type name; the caller
                // sees just the false result.
                System.Console.Write("ERROR LOG | " + this.GetType().BaseType.Name + " - " + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Unlike the other methods, _RamGlobale is taken by value here and only read. Any
        /// exception, such as a null preset entry reaching Split or a path that cannot be written,
        /// returns false instead of throwing.
        /// </summary>
        private bool CreaFileOnvif_INI(AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string FileNameInfo, byte Cluster, byte Panel)
        {
            try
            {
                int CntCam = 0;
                // The old file is removed first, so keys from a previous run cannot remain
                // alongside the new ones.
                System.IO.File.Delete(FileNameInfo);
                // A node with no camera array writes nothing and goes straight to the cleanup
                // below.
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif != null)
                {
                    for (int i = 0; i < _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif.Length; i++)
                    {
                        CntCam++;
                        // A new IniFile wrapper is created for each camera, and all of them point
                        // to the same file name.
                        Janus.IniFile IniFileInfoCam = new Janus.IniFile(FileNameInfo);

                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ListaPreset != null)
                        {
                            for (int y = 0; y < _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ListaPreset.Length; y++)
                            {
                                // Empty preset slots are skipped, but the slot index y is still
                                // used as the key number, so token numbering can have gaps.
                                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ListaPreset[y] != "")
                                {
                                    int ID = y;
                                    // Only the text before the first Separatore1 is written. For
                                    // example, entry "tokA<sep>Home" at slot 3 of camera 1 gives
                                    // section "camera1", key "token3", value "tokA".
                                    string[] Splitted = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ListaPreset[y].Split(new string[] { Separatore1 }, StringSplitOptions.None);
                                    if (Splitted.Length != 0)
                                    {
                                        IniFileInfoCam.IniWriteValue("camera" + i.ToString(), "token" + ID.ToString(), Splitted[0]);
                                    }
                                }
                            }
                        }
                    }
                }

                // CntCam counts camera slots, not written tokens, so the file is deleted again
                // only when the node has no cameras at all.
                if (CntCam > 0)
                {
                }
                else
                {
                    System.IO.File.Delete(FileNameInfo);
                }

                return true;
            }
            catch
            {
                // Any failure is reported only as false, with no logging.
                return false;
            }
        }
        //****************************************
        public bool LeggiAudioFileDescrittoreConfronto(
            ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel,
            byte HowManyPanel,
            byte Cluster,
            byte Panel,
            bool CambiaClusterCanele,
            bool DaHornetGateway,
            byte HornetGateway)
        {
            // Reads the 1920-byte descriptor table, from the panel or from LongBuffer, and checks
            // the records for entries FromPanel up to maxpan against the AudioFile entries already
            // held in RAM. On the first difference in start address, length, type or label, the
            // same localized error is shown and false is returned; RAM is never changed.
            try
            {
                AssegnaLabel(0, 29, Cluster, Panel, _SP_RAM, 0);
                bool Valore = true;
                // HowManyPanel 0 is treated as 1, so a call always covers at least one entry.
                bool singlePacket = HowManyPanel != 0;
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] buff = new byte[1920];
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                byte maxpan = 0;

                // The channel's cluster and panel fields are set before any read is made. The
                // panel is the Hornet gateway address when routing through it, and 0 otherwise.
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

                // 255 selects only entry 0: maxpan becomes 1, so with a FromPanel above 0 the loop
                // does not run and the method returns true.
                if (HowManyPanel == 255)
                {
                    maxpan = 1;
                }
                else
                {
                    // The sum is cast to byte and wraps above 255. For example, FromPanel 3 with
                    // HowManyPanel 2 gives maxpan 5, so entries 3 and 4 are covered.
                    maxpan = (byte)(FromPanel + HowManyPanel);
                }


                #region "Lettura pacchetto e confronto"

                UInt32 RomAddress = 0;
                int ret = 0;
                // Each record is 32 bytes, so the table holds 60 records, and parsing starts at
                // the record matching FromPanel. For example, FromPanel 3 starts at byte 96; an
                // entry index of 60 or more runs past the buffer, and the catch below handles it.
                int buffLocPos = FromPanel * 32;
                //leggo il pacchetto per il descrittore dei file
                RomAddress = MappaRam.FlashMexDescriptorTable;
                // A LongBuffer of length 1 means no preloaded image, so the table is read from the
                // panel. Otherwise the table is sliced out of LongBuffer at its offset from
                // LoopModulePrg.
                if (LongBuffer.Length == 1)
                {
                    ret = LeggiPacketStructIAS(
                    ref buff,
                    RomAddress,
                    System.Convert.ToUInt32(1920),
                    0,
                    4,
                    _SP_RAM.LenPacket,
                    _SP_RAM.TimeOUTSeriale,
                    _SP_RAM.TimeOutIP);
                }
                else
                {
                    uint Offset = MappaRam.FlashMexDescriptorTable - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, Offset, buff, 0, buff.Length);
                    ret = buff.Length;
                }

                for (int pan = FromPanel; pan < maxpan; pan++)
                {
                    // A short read, where fewer than 1920 bytes come back, returns false without
                    // showing a message.
                    if (ret >= buff.Length)
                    {
                        // Bytes 0–3 hold the start address, least significant byte first. For
                        // example, 10 20 30 40 (hex) gives 0x40302010. Bytes 4–7 hold the length
                        // in the same order, and byte 8 holds the type.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].StartAddress != Convert.ToUInt32(((Convert.ToUInt32(buff[buffLocPos + 3]) * 256 + buff[buffLocPos + 2]) * 256 + buff[buffLocPos + 1]) * 256) + buff[buffLocPos])
                        {
                            System.Windows.MessageBox.Show(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 127, true), "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            return false;
                        }

                        //lenght
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Length != Convert.ToUInt32(((Convert.ToUInt32(buff[buffLocPos + 7]) * 256 + buff[buffLocPos + 6]) * 256 + buff[buffLocPos + 5]) * 256) + buff[buffLocPos + 4])
                        {
                            System.Windows.MessageBox.Show(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 127, true), "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            return false;
                        }
                        // The type is the single byte at record offset 8; offsets 9–11 are
                        // skipped.
                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Type != buff[buffLocPos + 8])
                        {
                            System.Windows.MessageBox.Show(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 127, true), "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            return false;
                        }
                        // buffLocPos starts at record FromPanel, so entry index pan is matched
                        // against the table's pan-th record.
                        buffLocPos += 12;
                        // The label occupies the 20 bytes at record offset 12, which completes the
                        // 32-byte record (12 + 20).
                        string Label = "";
                        // LeggiStringa decodes the label at this offset, and the result must equal
                        // the stored label exactly.
                        LeggiStringa(ref Label, buff, buffLocPos);

                        if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Label != Label)
                        {
                            System.Windows.MessageBox.Show(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 127, true), "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            return false;
                        }
                        // Moves to the next 32-byte record.
                        buffLocPos += 20;
                    }
                    else
                    {
                        return false;
                    }
                }

                #endregion

                return Valore;
            }
            catch (Exception ex)
            {
                // Exceptions, including an index past the 1920-byte table, are shown to the user
                // and reported as false.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same table layout, range rules and channel setup as the comparison method above, but the
        /// decoded start address, length, type and label are written into the node's AudioFile
        /// entries. Entries outside FromPanel..maxpan keep their previous values, and entries
        /// filled before a failure stay updated.
        /// </summary>
        public bool LeggiAudioFileDescrittore(
            ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel,
            byte HowManyPanel,            
            byte Cluster,
            byte Panel,
            bool CambiaClusterCanele,
            bool DaHornetGateway,
            byte HornetGateway)
        {
            try
            {
                // Uses the ULTRAVOX label helper where the comparison method uses AssegnaLabel.
                AssegnaLabelULTRAVOX(0, 87, Cluster, Panel, _SP_RAM, 0, 503);
                bool Valore = true;
                bool singlePacket = HowManyPanel != 0;
                // A count of 0 becomes 1; a count of 255 limits the loop to entry 0, as in the
                // comparison method.
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] buff = new byte[1920];
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                byte maxpan = 0;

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
                    maxpan = 1;
                }
                else
                {
                    maxpan = (byte)(FromPanel + HowManyPanel);
                }


                #region "Lettura pacchetto e Salvataggio in RAM"

                UInt32 RomAddress = 0;
                int ret = 0;
                // Parsing starts at FromPanel × 32, so each entry index takes its own record in
                // the table.
                int buffLocPos = FromPanel * 32;
                //leggo il pacchetto per il descrittore dei file
                RomAddress = MappaRam.FlashMexDescriptorTable;
                // A LongBuffer of length 1 triggers a live read from the panel; a longer one is
                // sliced at FlashMexDescriptorTable minus LoopModulePrg.
                if (LongBuffer.Length == 1)
                {
                    ret = LeggiPacketStructIAS(
                    ref buff,
                    RomAddress,
                    System.Convert.ToUInt32(1920),
                    0,
                    4,
                    _SP_RAM.LenPacket,
                    _SP_RAM.TimeOUTSeriale,
                    _SP_RAM.TimeOutIP);
                } else
                {
                    uint Offset = MappaRam.FlashMexDescriptorTable - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, Offset, buff, 0, buff.Length);
                    ret = buff.Length;
                }

                for (int pan = FromPanel; pan < maxpan; pan++)
                {
                    // Every iteration tests the same ret, so a short read fails on the first entry
                    // before anything is stored.
                    if (ret >= buff.Length)
                    {
                        //start address
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].StartAddress = Convert.ToUInt32(((Convert.ToUInt32(buff[buffLocPos + 3]) * 256 + buff[buffLocPos + 2]) * 256 + buff[buffLocPos + 1]) * 256) + buff[buffLocPos];
                        //lenght
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Length = Convert.ToUInt32(((Convert.ToUInt32(buff[buffLocPos + 7]) * 256 + buff[buffLocPos + 6]) * 256 + buff[buffLocPos + 5]) * 256) + buff[buffLocPos + 4];
                        //type
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Type = buff[buffLocPos + 8];
                        // Offsets 9–11 of the record are not decoded.
                        buffLocPos += 12;
                        // The label is decoded straight into the RAM entry, passed by reference.
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Label, buff, buffLocPos);
                        // Offset 12 plus the 20-byte label brings the position to the start of the
                        // next record.
                        buffLocPos += 20;
                    }
                    else
                    {
                        // A short read returns false without a message.
                        return false;
                    }
                }

                #endregion

                return Valore;
            }
            catch (Exception ex)
            {
                // Any exception is shown in a message box and reported as false.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads descriptors from the module instead of the panel: the table is read from the fixed
        /// module address 0x200000 with LeggiPacketStructModuleIAS. Unlike
        /// LeggiAudioFileDescrittore, parsing starts at byte 0 whatever FromPanel is, so entry
        /// FromPanel takes the first record. For example, FromPanel 2 fills entry 2 from bytes
        /// 0–31.
        /// </summary>
        public bool LeggiAudioFileDescrittoreOnModulo(
            ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel,
            byte HowManyPanel,
            byte Cluster,
            byte Panel,
            bool CambiaClusterCanele,
            bool DaHornetGateway,
            byte HornetGateway)
        {
            try
            {
                // Progress is shown with AssegnaLabel here, while LeggiAudioFileOnModulo uses the
                // ULTRAVOX helper.
                AssegnaLabel(0, 29, Cluster, Panel, _SP_RAM, 0);
                bool Valore = true;
                bool singlePacket = HowManyPanel != 0;
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] buff = new byte[1920];
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                byte maxpan = 0;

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
                    maxpan = 1;
                }
                else
                {
                    maxpan = (byte)(FromPanel + HowManyPanel);
                }


                #region "Lettura pacchetto e Salvataggio in RAM"

                UInt32 RomAddress = 0;
                int ret = 0;
                // Starts at the first record, not at FromPanel × 32.
                int buffLocPos = 0;
                //leggo il pacchetto per il descrittore dei file
                RomAddress = MappaRam.FlashMexDescriptorTable;
                // The value assigned on the line above is replaced, so live reads always come from
                // 0x200000.
                RomAddress = 0x200000;
                // The LongBuffer path still slices at the panel table offset
                // (FlashMexDescriptorTable minus LoopModulePrg), not at 0x200000.
                if (LongBuffer.Length == 1)
                {
                    ret = LeggiPacketStructModuleIAS(
                    ref buff,
                    RomAddress,
                    System.Convert.ToUInt32(1920),
                    1,
                    0);
                }
                else
                {
                    uint Offset = MappaRam.FlashMexDescriptorTable - MappaRam.LoopModulePrg;
                    System.Array.Copy(LongBuffer, Offset, buff, 0, buff.Length);
                    ret = buff.Length;
                }

                // Entries FromPanel up to maxpan take records 0, 1, 2… in order.
                for (int pan = FromPanel; pan < maxpan; pan++)
                {
                    if (ret >= buff.Length)
                    {
                        // Start address and length are decoded least significant byte first, as in
                        // the panel table; the type is the byte at offset 8.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].StartAddress = Convert.ToUInt32(((Convert.ToUInt32(buff[buffLocPos + 3]) * 256 + buff[buffLocPos + 2]) * 256 + buff[buffLocPos + 1]) * 256) + buff[buffLocPos];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Length = Convert.ToUInt32(((Convert.ToUInt32(buff[buffLocPos + 7]) * 256 + buff[buffLocPos + 6]) * 256 + buff[buffLocPos + 5]) * 256) + buff[buffLocPos + 4];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Type = buff[buffLocPos + 8];
                        // Skips the rest of the 12-byte header to reach the 20-byte label.
                        buffLocPos += 12;
                        LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Label, buff, buffLocPos);
                        buffLocPos += 20;
                    }
                    else
                    {
                        // A read shorter than 1920 bytes returns false.
                        return false;
                    }
                }

                #endregion

                return Valore;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Downloads each audio file body from the module into AudioFile[pan].body. It relies on
        /// StartAddress and Length already being in RAM, normally filled by
        /// LeggiAudioFileDescrittoreOnModulo. The loop always starts at entry 0, so FromPanel only
        /// affects maxpan. It stops with false on the first short read, and bodies read before that
        /// stay stored.
        /// </summary>
        public bool LeggiAudioFileOnModulo(
            ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel,
            byte HowManyPanel,
            byte Cluster,
            byte Panel,
            bool CambiaClusterCanele,
            bool DaHornetGateway,
            byte HornetGateway)
        {
            try
            {
                // Shows the initial progress step 0; each file read below updates it to pan + 1.
                AssegnaLabelULTRAVOX(0, 87, Cluster, Panel, _SP_RAM, 0, 503);
                bool Valore = true;
                bool singlePacket = HowManyPanel != 0;
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] buff = new byte[1920];
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                byte maxpan = 0;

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
                    maxpan = 1;
                }
                else
                {
                    maxpan = (byte)(FromPanel + HowManyPanel);
                }


                #region "Lettura pacchetto e Salvataggio in RAM"

                UInt32 RomAddress = 0;
                int ret = 0;
                int buffLocPos = 0;
                // This initial address is never used for a read, because each non-empty entry
                // supplies its own StartAddress.
                RomAddress = 0x200000;
                RomAddress = RomAddress + 1920; //saltiamo il settore del descrittore in ram che per il moduli è il primo settore
                // With HowManyPanel 255, maxpan is 1 and only entry 0 is fetched. Otherwise
                // entries 0 up to FromPanel + HowManyPanel − 1 are fetched.
                for (int pan = 0; pan < maxpan; pan++)
                {
                    UInt32 buffLength = 0;
                    buffLength = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].Length;
                    // A length of UInt32.MaxValue is treated as an empty slot, so no read is
                    // attempted and no 4 GB buffer is allocated.
                    if (buffLength == UInt32.MaxValue)
                        buffLength = 0;
                    // A fresh buffer sized to this file is allocated for each entry, so each body
                    // has its own exact length. For example, Length 4000 gives a 4000-byte read
                    // and a 4000-byte body.
                    buff = new byte[buffLength];
                    if (buffLength != 0)
                    {
                        // Each read address comes from the entry's descriptor, not from the
                        // running address.
                        RomAddress = _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].StartAddress;

                        // Progress is numbered from 1 (pan + 1), so the label shows which file is
                        // being downloaded.
                        AssegnaLabelULTRAVOX(0, 87, Cluster, Panel, _SP_RAM, pan + 1, 503);
                        ret = LeggiPacketStructModuleIAS(
                        ref buff,
                        RomAddress,
                        System.Convert.ToUInt32(buff.Length),
                        1,
                        0);


                        // The whole file must arrive in one call; anything less aborts the
                        // download.
                        if (ret >= buff.Length)
                        {
                            // The body is a separate copy of the read buffer.
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].body = new byte[buff.Length];
                            buff.CopyTo(_SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].body, 0);
                        }
                        else
                        {
                            // Bodies of earlier entries remain stored even though false is
                            // returned.
                            return false;
                        }
                        //increase Address
                        RomAddress += Convert.ToUInt32(buff.Length);
                    }
                    else
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].AudioFile[pan].body = null;
                }

                #endregion


                return Valore;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
        //****************************************
        public bool ScriviSTIPA(
            ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel,
            byte HowManyPanel,            
            byte Cluster,
            byte Panel,
            bool CambiaClusterCanele,
            bool DaHornetGateway,
            byte HornetGateway)
        {
            // Writes the node's STIPA block to the module at 31457280 as a 4-byte length header
            // followed by the body, in a single write. Nothing is written when both StartAddress
            // and Length are 0. FromPanel and HowManyPanel only feed maxpan, which the write does
            // not use. Any exception, such as a null body, returns false silently.
            try
            {
                
                // The first argument is 1 here and 0 in the read methods.
                AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, 0);
                byte[] buff = new byte[1920 ];
                bool Valore = true;
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int maxpan = 0;

                // Unlike the readers, the panel field is set before the cluster; both are set
                // before the module write.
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
                    maxpan = 1;
                }
                else
                {
                    maxpan = (byte)(FromPanel + HowManyPanel);
                }

                #region "Lettura pacchetto e Salvataggio in RAM"

                int buffLocPos = 0;

                // Fixed module address of the STIPA block; it is not taken from
                // STIPA.StartAddress.
                UInt32 RomAddress = 31457280;
                // A block with a non-zero start address or a non-zero length counts as present and
                // is written.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].STIPA.StartAddress > 0 ||
                   _SP_RAM.LanCluster[Cluster].Nodo[Panel].STIPA.Length != 0)
                {
                    int buffLen = 0;
                    // Four extra bytes hold the length header. For example, a 1000-byte body gives
                    // a 1004-byte buffer, with the body at offsets 4–1003.
                    buffLen = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].STIPA.body.Length) + 4;
                    buff = new byte[buffLen];

                    // The progress bar and its label are made visible before the write and are not
                    // hidden again here.
                    pb.Visible = true;
                    lblRW.Visible = true;
                    if (buffLen > 0)
                    {
                        // The header stores STIPA.Length, not the body's array length, so the two
                        // must agree for the stored size to match the data.
                        byte[] byteLen = new byte[4];
                        AnchiseFunction.AddressUiToByte(ref byteLen, _SP_RAM.LanCluster[Cluster].Nodo[Panel].STIPA.Length);
                        // The four bytes from AddressUiToByte are copied in reverse order into
                        // header positions 0–3.
                        buff[buffLocPos] = byteLen[3];
                        buff[buffLocPos + 1] = byteLen[2];
                        buff[buffLocPos + 2] = byteLen[1];
                        buff[buffLocPos + 3] = byteLen[0];

                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].STIPA.body.CopyTo(buff, 4);

                        // ScriviPacketStructModuleIAS must return a positive count for the write
                        // to count as done.
                        Valore &= (ScriviPacketStructModuleIAS(buff, RomAddress, buffLen, 1,0) > 0);
                        if (Valore)
                        {
                            // The address is advanced past the block, but nothing else is written
                            // after it.
                            RomAddress += Convert.ToUInt32(buff.Length);
                        }
                        else
                        {
                            // A failed write returns false at once.
                            return false;
                        }
                    }

                }

                #endregion

                return Valore;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed and reported only as false.
                return false;
            }
        }
        /// <summary>
        /// Writes the single SD clock byte to the module and, if that write succeeds, sends one
        /// fixed programming command through inOutProgrammazioneIAS. The byte written is FromPanel
        /// itself; HowManyPanel only feeds maxpan, which the write does not use. The return is
        /// false on a failed write or any exception.
        /// </summary>
        public bool ScriviSDclock(
            ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel,
            byte HowManyPanel,            
            byte Cluster,
            byte Panel,
            bool CambiaClusterCanele,
            bool DaHornetGateway,
            byte HornetGateway)
        {
            try
            {

                // Progress label set with the same arguments as the STIPA write.
                AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, 0);
                byte[] buff = new byte[1920];
                bool Valore = true;
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int maxpan = 0;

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
                    maxpan = 1;
                }
                else
                {
                    maxpan = (byte)(FromPanel + HowManyPanel);
                }

                #region "Lettura pacchetto e Salvataggio in RAM"
                
                int buffLocPos = 0;

                // 1048576 − 4096 = 1044480, and 20 is added below, so the byte is at 1044500.
                // LeggiSDclock reads the same address.
                UInt32 RomAddress = (uint)(1024*1024)-(1024*4);
                RomAddress = RomAddress + 20;
                int buffLen = 0;
                buffLen = 1;
                // Exactly one byte is transferred.
                buff = new byte[buffLen];

                pb.Visible = true;
                lblRW.Visible = true;
                if (buffLen > 0)
                {
                    // The value stored is FromPanel, so callers pass the clock setting in that
                    // parameter.
                    buff[0] = FromPanel;
                    
                    // A positive return from the module write counts as success.
                    Valore &= (ScriviPacketStructModuleIAS(buff, RomAddress, buffLen, 1, 0) > 0);
                    if (Valore)
                    {
                        RomAddress += Convert.ToUInt32(buff.Length);
                        // Fixed option bytes sent unchanged with the follow-up command; its result
                        // is not checked.
                        byte[] opt = { 18, 39, 0xA4, 0xFC, 50};
                        // Runs only after the byte has been written, so a failed write never sends
                        // this command.
                        inOutProgrammazioneIAS(0, 250, opt, 69);
                    }
                    else
                    {
                        return false;
                    }
                }

                #endregion

                // True only if the one-byte write succeeded.
                return Valore;
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed and reported as false.
                return false;
            }
        }
        /// <summary>
        /// Reads back the SD clock byte that ScriviSDclock stores at module address 1044500. It
        /// returns that byte, or 255 on a failed read or any exception, so a stored value of 255
        /// cannot be told apart from a failure. FromPanel, HowManyPanel and HornetGateway do not
        /// affect which address is read.
        /// </summary>
        public byte LeggiSDclock(
            ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM,
            byte FromPanel,
            byte HowManyPanel,            
            byte Cluster,
            byte Panel,
            bool CambiaClusterCanele,
            bool DaHornetGateway,
            byte HornetGateway)
        {
            try
            {

                AssegnaLabel(1, 29, Cluster, Panel, _SP_RAM, 0);
                byte[] buff = new byte[1920];
                // 255 is both the initial value and the failure marker.
                byte Valore = 255;
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                int maxpan = 0;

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
                    maxpan = 1;
                }
                else
                {
                    maxpan = (byte)(FromPanel + HowManyPanel);
                }

                #region "Lettura pacchetto e Salvataggio in RAM"
                
                int buffLocPos = 0;

                // Same address as the write: 1048576 − 4096 + 20 = 1044500.
                UInt32 RomAddress = (uint)(1024*1024)-(1024*4);
                RomAddress = RomAddress + 20;
                UInt32 buffLen = 0;
                buffLen = 1;
                // Exactly one byte is read.
                buff = new byte[buffLen];

                pb.Visible = true;
                lblRW.Visible = true;
                if (buffLen != 0)
                {
                    // FromPanel is placed in the buffer before the read, and a successful read
                    // puts the module's byte in its place.
                    buff[0] = FromPanel;

                    bool valore = false;
                    // A positive return from the module read counts as success.
                    valore = (LeggiPacketStructModuleIAS(ref buff, RomAddress, buffLen, 1, 0) > 0);
                    if (valore)
                    {
                        // The single byte read from the module becomes the result.
                        Valore = buff[0];
                    }
                    else
                    {
                        // A failed read returns the 255 marker.
                        return 255;
                    }
                }
                #endregion
                return Valore;

            }
            catch (Exception ex)
            {
                // Any exception also returns 255, the same as a failed read.
                return 255;
            }
        }
    }
    #endregion
}
