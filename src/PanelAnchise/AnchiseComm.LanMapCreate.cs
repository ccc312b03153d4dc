/*
 * Turns one panel's in-memory configuration into the files a LAN map client reads. CreaFileOnvif
 * writes the panel's ONVIF camera list as a DataSet XML file, or deletes that file when there are
 * no cameras. CreaFileLanMap builds an XDocument of every map with its objects, links and buttons,
 * and asks getLanObjectCamera for the camera and preset tied to each object. getLanObjectCamera
 * relies on getPoinFromZoneLoop for zone-wide camera entries. loadZoneList separately collects the
 * distinct zone records used by lines on enrolled boards. All of them read the same _RamGlobale
 * structure, indexed by cluster and panel index.
 */
using Ionic.Zip;
using InimOnvifCTRL_2010;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Linq;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Writes the ONVIF camera list of node Panel in cluster Cluster to FileNameInfo as XML,
        /// one "camera" row per camera. Returns true on success and false if anything throws, so
        /// callers learn only whether it worked, never why it failed.
        /// </summary>
        private bool CreaFileOnvif(AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string FileNameInfo, byte Cluster, byte Panel)
        {
            try
            {
                //------------------------------------------------------------------------------------------
                //----------------- preparo i dati delle telecamere
                DataSet ds2 = new DataSet("onvif");

                // Every column is a string, so numbers and flags are converted to text before they
                // are stored, and the XML holds the same text a client would read.
                ds2.Tables.Add("camera");

                DataColumn dc_IDcamera = new DataColumn("id", System.Type.GetType("System.String"));
                DataColumn dc_ipcamera = new DataColumn("ip", System.Type.GetType("System.String"));
                DataColumn dc_portcamera = new DataColumn("port", System.Type.GetType("System.String"));
                DataColumn dc_usercamera = new DataColumn("user", System.Type.GetType("System.String"));
                DataColumn dc_passcamera = new DataColumn("pass", System.Type.GetType("System.String"));
                DataColumn dc_ssl = new DataColumn("ssl", System.Type.GetType("System.String"));
                DataColumn dc_freq = new DataColumn("freq", System.Type.GetType("System.String"));
                DataColumn dc_pre = new DataColumn("pre", System.Type.GetType("System.String"));
                DataColumn dc_post = new DataColumn("post", System.Type.GetType("System.String"));
                DataColumn dc_descrizione = new DataColumn("name", System.Type.GetType("System.String"));
                DataColumn dc_profile_token = new DataColumn("profile_token", System.Type.GetType("System.String"));
                DataColumn dc_profile_name = new DataColumn("profile", System.Type.GetType("System.String"));
                DataColumn dc_snapshot_uri = new DataColumn("snapshot_uri", System.Type.GetType("System.String"));
                DataColumn dc_snapshot_uri_nousername = new DataColumn("snapshot_uri_nousername", System.Type.GetType("System.String"));
                DataColumn dc_stream_uri = new DataColumn("stream_uri", System.Type.GetType("System.String"));
                DataColumn dc_stream_uri_nousername = new DataColumn("stream_uri_nousername", System.Type.GetType("System.String"));
                DataColumn dc_profililetti = new DataColumn("profililetti", System.Type.GetType("System.String"));
                DataColumn dc_ptz = new DataColumn("ptz", System.Type.GetType("System.String"));
                DataColumn dc_preset = new DataColumn("preset", System.Type.GetType("System.String"));

                // The columns must be added in this order because each row is added below as a
                // positional object array: slot 0 goes to "id", slot 18 goes to "preset", and so
                // on.
                ds2.Tables["camera"].Columns.Add(dc_IDcamera);
                ds2.Tables["camera"].Columns.Add(dc_ipcamera);
                ds2.Tables["camera"].Columns.Add(dc_portcamera);
                ds2.Tables["camera"].Columns.Add(dc_usercamera);
                ds2.Tables["camera"].Columns.Add(dc_passcamera);
                ds2.Tables["camera"].Columns.Add(dc_ssl);
                ds2.Tables["camera"].Columns.Add(dc_freq);
                ds2.Tables["camera"].Columns.Add(dc_pre);
                ds2.Tables["camera"].Columns.Add(dc_post);
                ds2.Tables["camera"].Columns.Add(dc_descrizione);
                ds2.Tables["camera"].Columns.Add(dc_profile_token);
                ds2.Tables["camera"].Columns.Add(dc_profile_name);
                ds2.Tables["camera"].Columns.Add(dc_snapshot_uri);
                ds2.Tables["camera"].Columns.Add(dc_snapshot_uri_nousername);
                ds2.Tables["camera"].Columns.Add(dc_stream_uri);
                ds2.Tables["camera"].Columns.Add(dc_stream_uri_nousername);
                ds2.Tables["camera"].Columns.Add(dc_profililetti);
                ds2.Tables["camera"].Columns.Add(dc_ptz);
                ds2.Tables["camera"].Columns.Add(dc_preset);

                // With no camera array the table stays empty, and the file is then deleted below
                // instead of written.
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif != null)
                {
                    for (int gg2 = 0; gg2 < _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif.Length; gg2++)
                    {
                        // Holds 19 slots, one per column. A camera's data cannot go into the row
                        // without a matching column here.
                        object[] onvifdeviceiteminfo = new Object[19];

                        // Each slot is first set to "" and then overwritten. Reference fields are
                        // copied only when they are not null, so a missing string is written as an
                        // empty value and never as a null cell. Numeric fields are always written
                        // through ToString.
                        onvifdeviceiteminfo[0] = "";
                        onvifdeviceiteminfo[0] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].id;
                        onvifdeviceiteminfo[1] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].ip != null) onvifdeviceiteminfo[1] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].ip;
                        onvifdeviceiteminfo[2] = "";
                        onvifdeviceiteminfo[2] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].porta.ToString();
                        onvifdeviceiteminfo[3] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].username != null) onvifdeviceiteminfo[3] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].username;
                        onvifdeviceiteminfo[4] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].password != null) onvifdeviceiteminfo[4] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].password;
                        onvifdeviceiteminfo[5] = "";
                        // The SSL flag is stored as "1" or "0", not as "True" or "False".
                        onvifdeviceiteminfo[5] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].isSSL ? "1" : "0";
                        onvifdeviceiteminfo[6] = "";
                        onvifdeviceiteminfo[6] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].freq.ToString();
                        onvifdeviceiteminfo[7] = "";
                        onvifdeviceiteminfo[7] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].pre.ToString();
                        onvifdeviceiteminfo[8] = "";
                        onvifdeviceiteminfo[8] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].post.ToString();
                        onvifdeviceiteminfo[9] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].descrizione != null) onvifdeviceiteminfo[9] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].descrizione;
                        onvifdeviceiteminfo[10] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].profile_token != null) onvifdeviceiteminfo[10] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].profile_token;
                        onvifdeviceiteminfo[11] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].profile_name != null) onvifdeviceiteminfo[11] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].profile_name;
                        // The URI column with credentials holds whatever AggiungiCredenzialiURL
                        // returns for the URI, user name and password. The "_nousername" column in
                        // the next slot keeps the raw URI, or "" when it is null.
                        onvifdeviceiteminfo[12] = AggiungiCredenzialiURL(_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].snapshot_uri, _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].username, _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].password);
                        onvifdeviceiteminfo[13] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].snapshot_uri != null) onvifdeviceiteminfo[13] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].snapshot_uri;
                        onvifdeviceiteminfo[14] = AggiungiCredenzialiURL(_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].stream_uri, _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].username, _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].password);
                        onvifdeviceiteminfo[15] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].stream_uri != null) onvifdeviceiteminfo[15] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].stream_uri;
                        onvifdeviceiteminfo[16] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].sProfiliLetti != null) onvifdeviceiteminfo[16] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].sProfiliLetti;
                        onvifdeviceiteminfo[17] = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].ptz != null) onvifdeviceiteminfo[17] = _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].ptz;
                        onvifdeviceiteminfo[18] = "";
                        // Presets are joined with Separatore2 after each item. With separator S
                        // and presets A and B this builds "ASBS", and the trailing S is removed
                        // below to give "ASB".
                        string presetlist = "";
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].ListaPreset != null)
                        {
                            for (int lj = 0; lj < _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].ListaPreset.Length; lj++)
                            {
                                presetlist += _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[gg2].ListaPreset[lj] + Separatore2;
                            }
                        }
                        // The trailing separator is trimmed only when the text is longer than the
                        // separator itself. An empty list stays "".
                        if (presetlist.Length > Separatore2.Length) presetlist = presetlist.Substring(0, (presetlist.Length - Separatore2.Length));
                        onvifdeviceiteminfo[18] = presetlist;

                        ds2.Tables["camera"].Rows.Add(onvifdeviceiteminfo);
                    }
                }

                // A file is written only when at least one camera row exists. Otherwise any
                // earlier file at FileNameInfo is removed, so a panel whose cameras were all
                // cleared leaves no stale list behind.
                if (ds2.Tables["camera"].Rows.Count > 0)
                {
                    ds2.WriteXml(FileNameInfo);
                }
                else
                {
                    System.IO.File.Delete(FileNameInfo);
                }

                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Builds the map layout document for node Panel of cluster Cluster: a "maplist" root with
        /// one "map" element per map. Inside each map come every zone object first, then the other
        /// objects, then the links, then the buttons. Returns null if an error is not caught by one
        /// of the inner handlers.
        /// </summary>
        private XDocument CreaFileLanMap(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, byte Cluster, byte Panel)
        {
            try
            {
                XDocument xmlFile = new XDocument();

                // The swversion attribute is a fixed value written into every document this method
                // produces.
                XElement elementMaplist = new XElement("maplist", new XAttribute("swversion", "1.0.0.8"));//la versione dello SW che elabora il layout e' messo per uso interno
                xmlFile.Add(elementMaplist);

                AnchiseGeneral.T_LanCluster cluster = _RamGlobale.LanCluster[Cluster];


                // Maps are taken in the order of the panel's Lan.Maps, and that becomes their
                // order in the output.
                foreach (AnchiseGeneral.T_LanMap itemMap in cluster.Nodo[Panel].Lan.Maps)
                {
                    XElement elementMap = new XElement("map");
                    elementMap.Add(new XElement("id", itemMap.Id));
                    elementMap.Add(new XElement("label", itemMap.Label));
                    // Only the file name of the image is kept, placed under ftp_file_fake_path.
                    // The local directory of ImgFileName never reaches the output.
                    elementMap.Add(new XElement("img", ftp_file_fake_path + Path.GetFileName(itemMap.ImgFileName)));                    
                    // First pass over the objects: only zone objects are written here. As a
                    // result, zones always come before the other objects in the XML, whatever
                    // their order in LanObj.
                    foreach (AnchiseGeneral.T_LanMap_Object itemObject in itemMap.LanObj)
                    {
                        if (itemObject.Type != (Int32)AnchiseGeneral.Def_ItemType.ITEM_ZONA) continue;
                        XElement elementObject = new XElement("mapobject");
                        elementObject.Add(new XElement("id", itemObject.Id));
                        elementObject.Add(new XElement("type", itemObject.Type));
                        elementObject.Add(new XElement("label", itemObject.Label));
                        elementObject.Add(new XElement("linkmap", itemObject.LinkMap));

                        // The object's own Panel value is turned into a panel index within the
                        // cluster. The camera lookup indexes Nodo with this index, not with the
                        // map's owning Panel.
                        byte Panel1 = (byte)AnchiseFunction.getPanelIndex(cluster, itemObject.Panel);
                        elementObject.Add(new XElement("counter", itemObject.Counter));
                        string[] caminfo = new string[2] { "", "" };
                        // If the lookup throws, for example because the object points at a panel
                        // that was not read, a warning is logged. Camera and preset then stay ""
                        // instead of aborting the whole document.
                        try
                        {
                            caminfo = getLanObjectCamera(ref _RamGlobale, Cluster, Panel1, itemObject);
                        }
                        catch (Exception f)
                        {
                            logger.Warn("NO PANEL FIND - object on map is connected on panel not read");
                            
                        }
                        elementObject.Add(new XElement("camera", caminfo[0]));
                        elementObject.Add(new XElement("preset", caminfo[1]));

                        string elencourldiimmagini = "";
                        // Builds a "|#|"-joined list with one slot per ImgFileName entry. Empty
                        // entries keep their slot so positions stay aligned with the index. For
                        // example, ["a.png", "", "b.png"] gives "Pa.png|#||#|Pb.png|#|", where P
                        // is ftp_file_fake_path, before trimming.
                        for (int i = 0; i < itemObject.ImgFileName.Length; i++)
                        {
                            if (!String.IsNullOrEmpty(itemObject.ImgFileName[i]))
                            {
                                elencourldiimmagini += ftp_file_fake_path + Path.GetFileName(itemObject.ImgFileName[i]) + "|#|";
                            }
                            else elencourldiimmagini += "|#|";
                        }
                        elementObject.Add(new XElement("classe", itemObject.Classe));
                        // Removes the trailing "|#|" added after the last entry. A string of
                        // exactly three characters, as a single empty entry produces, is left as
                        // "|#|".
                        if (elencourldiimmagini.Length > 3) elencourldiimmagini = elencourldiimmagini.Remove(elencourldiimmagini.Length - 3);
                        elementObject.Add(new XElement("img", elencourldiimmagini));
                        // Position and size are written as "x, y" and "width, height" text with a
                        // comma and a space.
                        elementObject.Add(new XElement("pos", itemObject.Rect.x.ToString() + ", " + itemObject.Rect.y.ToString()));
                        elementObject.Add(new XElement("size", itemObject.Rect.width.ToString() + ", " + itemObject.Rect.height.ToString()));
                        elementObject.Add(new XElement("loop", itemObject.Loop));
                        elementObject.Add(new XElement("panel", itemObject.Panel));
                        // If reading or adding typePanel throws, the exception is ignored and the
                        // element is simply left out of this object.
                        try
                        {
                            elementObject.Add(new XElement("typePanel", itemObject.typePanel));
                        }
                        catch (Exception e)
                        {
                        }


                        elementMap.Add(elementObject);
                    }
                    // Second pass over the same LanObj list: every non-zone object, in its
                    // original order.
                    foreach (AnchiseGeneral.T_LanMap_Object itemObject in itemMap.LanObj)
                    {
                        if (itemObject.Type == (Int32)AnchiseGeneral.Def_ItemType.ITEM_ZONA) continue;
                        XElement elementObject = new XElement("mapobject");
                        elementObject.Add(new XElement("id", itemObject.Id));
                        elementObject.Add(new XElement("type", itemObject.Type));
                        elementObject.Add(new XElement("label", itemObject.Label));

                        byte Panel1 = (byte)AnchiseFunction.getPanelIndex(cluster, itemObject.Panel);
                        // Only for ITEM_DEFPOINT is the counter written as one less than the
                        // stored value. For example, a stored Counter of 5 is written as 4. Zones,
                        // other objects and the camera lookup all use the stored value unchanged.
                        if (itemObject.Type == (Int32)AnchiseGeneral.Def_ItemType.ITEM_DEFPOINT)
                            elementObject.Add(new XElement("counter", itemObject.Counter - 1));
                        else
                            elementObject.Add(new XElement("counter", itemObject.Counter));
                        string[] caminfo = new string[2] { "", "" };
                        try
                        {
                            caminfo = getLanObjectCamera(ref _RamGlobale, Cluster, Panel1, itemObject);
                        }
                        catch (Exception f)
                        {
                            logger.Warn("NO PANEL FIND - object on map is connected on panel not read");
                        }
                        elementObject.Add(new XElement("camera", caminfo[0]));
                        elementObject.Add(new XElement("preset", caminfo[1]));

                        string elencourldiimmagini = "";
                        for (int i = 0; i < itemObject.ImgFileName.Length; i++)
                        {
                            if (!String.IsNullOrEmpty(itemObject.ImgFileName[i]))
                            {
                                elencourldiimmagini += ftp_file_fake_path + Path.GetFileName(itemObject.ImgFileName[i]) + "|#|";
                            }
                            //nei point 132 potrei avere delle immagini vuote di default:
                            //si usa l'URL delle icone di default sostituendo la cartella
                            else
                            {
                                // An empty image slot on a ITEM_DEFPOINT object gets a default
                                // icon path instead of an empty entry. It is ftp_def_point_path,
                                // then the folder from getIconFolderFromType, then "/132_" with
                                // the one-based slot number and ".png". Slot i = 0 gives
                                // ".../132_1.png". Other object types leave the slot empty.
                                if (itemObject.Type == (Int32)AnchiseGeneral.Def_ItemType.ITEM_DEFPOINT)
                                {
                                    string _stringa = ftp_def_point_path + getIconFolderFromType(ref _RamGlobale, Cluster, Panel1, itemObject) + "/";
                                    _stringa += "132_" + (i+1).ToString() +  ".png";
                                    elencourldiimmagini += _stringa;

                                }
                                // The separator is added in both cases, so the default icon path
                                // takes the empty slot's place and the positions of later entries
                                // do not shift.
                                elencourldiimmagini += "|#|";
                            }
                        }
                        elementObject.Add(new XElement("classe", itemObject.Classe));
                        // The same trailing-separator trim as in the zone pass.
                        if (elencourldiimmagini.Length > 3) elencourldiimmagini = elencourldiimmagini.Remove(elencourldiimmagini.Length - 3);
                        elementObject.Add(new XElement("img", elencourldiimmagini));
                        elementObject.Add(new XElement("pos", itemObject.Rect.x.ToString() + ", " + itemObject.Rect.y.ToString()));
                        elementObject.Add(new XElement("size", itemObject.Rect.width.ToString() + ", " + itemObject.Rect.height.ToString()));
                        elementObject.Add(new XElement("loop", itemObject.Loop));
                        elementObject.Add(new XElement("panel", itemObject.Panel));
                        try
                        {
                            elementObject.Add(new XElement("typePanel", itemObject.typePanel));
                        }
                        catch (Exception e)
                        {
                        }

                        elementMap.Add(elementObject);
                    }
                    // Links carry no camera or panel data, only counter, label, image and
                    // geometry.
                    foreach (AnchiseGeneral.T_LanMap_Link itemLink in itemMap.LanLink)
                    {
                        XElement elementLink = new XElement("maplink");
                        elementLink.Add(new XElement("counter", itemLink.Counter));
                        elementLink.Add(new XElement("label", itemLink.Label));
                        // An empty or null link image is written unchanged. Only a real file name
                        // is reduced to its name and placed under ftp_file_fake_path.
                        if (String.IsNullOrEmpty(itemLink.ImgFileName)) elementLink.Add(new XElement("img", itemLink.ImgFileName));
                        else elementLink.Add(new XElement("img", ftp_file_fake_path + Path.GetFileName(itemLink.ImgFileName)));
                        elementLink.Add(new XElement("pos", itemLink.Rect.x.ToString() + ", " + itemLink.Rect.y.ToString()));
                        elementLink.Add(new XElement("size", itemLink.Rect.width.ToString() + ", " + itemLink.Rect.height.ToString()));
                        elementMap.Add(elementLink);
                    }
                    // Buttons apply the same rules as objects: the ITEM_DEFPOINT counter is
                    // written minus one, the image path is rebuilt only when non-empty, and
                    // typePanel is skipped if it throws.
                    foreach (AnchiseGeneral.T_LanMap_Button itemBtn in itemMap.LanBtn)
                    {
                        XElement elementBtn = new XElement("button");
                        elementBtn.Add(new XElement("action", itemBtn.Action));
                        elementBtn.Add(new XElement("label", itemBtn.Label));
                        if (itemBtn.Type == (Int32)AnchiseGeneral.Def_ItemType.ITEM_DEFPOINT) elementBtn.Add(new XElement("counter", itemBtn.Counter-1));
                        else elementBtn.Add(new XElement("counter", itemBtn.Counter));
                        elementBtn.Add(new XElement("type", itemBtn.Type));
                        if (String.IsNullOrEmpty(itemBtn.ImgFileName)) elementBtn.Add(new XElement("img", itemBtn.ImgFileName));
                        else elementBtn.Add(new XElement("img", ftp_file_fake_path + Path.GetFileName(itemBtn.ImgFileName)));
                        elementBtn.Add(new XElement("panel", itemBtn.Panel));
                        elementBtn.Add(new XElement("pos", itemBtn.Rect.x.ToString() + ", " + itemBtn.Rect.y.ToString()));
                        elementBtn.Add(new XElement("size", itemBtn.Rect.width.ToString() + ", " + itemBtn.Rect.height.ToString()));
                        elementBtn.Add(new XElement("loop", itemBtn.Loop));
                        try
                        {
                            elementBtn.Add(new XElement("typePanel", itemBtn.typePanel));
                        }
                        catch (Exception e)
                        {
                        }
                        elementMap.Add(elementBtn);
                    }

                    elementMaplist.Add(elementMap);
                }
                // The document is returned without being saved. Writing it anywhere is left to the
                // caller.
                return xmlFile;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Collects the distinct zone records referenced by lines on enrolled boards of one node.
        /// It scans, in order, 8 loop modules × 2 loops × 241 devices, 16 NAC modules × 4 outputs,
        /// 4 IO modules × 16 lines, 16 relay modules × 4 relays, and 4 PSU modules × 3 outputs.
        /// Records keep the order in which they are first seen. There is no try/catch here, so a
        /// zone number outside the Zone array throws to the caller.
        /// </summary>
        public List<AnchiseGeneral.T_ZonaPrg> loadZoneList(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, byte Cluster, byte Panel)
        {
            List<AnchiseGeneral.T_ZonaPrg> lz = new List<AnchiseGeneral.T_ZonaPrg>();

                //-----------------------------------------------------------------------
                //------------Loop
                for (int aaa = 0; aaa < 8; aaa++)
                {
                    // Only the board's Enrolled flag is checked. Every device slot on an enrolled
                    // loop board is read, whether or not that device is enrolled.
                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[aaa].BoardCfg.BoardCfg_Flags.Enrolled == 0x01)
                    {
                        for (int bbb = 0; bbb < 2; bbb++)
                        {
                            for (int ccc = 0; ccc < 241; ccc++)
                            {
                                int m = _RamGlobale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[aaa].LoopPrg[bbb].Device[ccc].CommonLinePrg.Zona;
                                // Duplicates are skipped with List.Contains, which uses the
                                // default equality of T_ZonaPrg, so two zone numbers whose records
                                // compare equal add only one entry.
                                if (!lz.Contains(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m])) lz.Add(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m]);
                            }
                        }
                    }
                }

                //-----------------------------------------------------------------------
                //------------NAC
                for (byte aaa = 0; aaa < 16; aaa++)
                {
                    // NAC outputs read their zone from CommonLinePrg, like loop devices.
                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].NacsModule[aaa].BoardCfg.BoardCfg_Flags.Enrolled == 0x01)
                    {
                        for (byte bbb = 0; bbb < 4; bbb++)
                        {
                            int m = _RamGlobale.LanCluster[Cluster].Nodo[Panel].NacsModule[aaa].NacPrg[bbb].CommonLinePrg.Zona;
                            if (!lz.Contains(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m])) lz.Add(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m]);
                        }
                    }
                }

                //-----------------------------------------------------------------------
                //------------IO
                for (byte aaa = 0; aaa < 4; aaa++)
                {
                    // IO and relay lines keep the zone number directly on the line program, not
                    // inside CommonLinePrg.
                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].IOModule16[aaa].BoardCfg.BoardCfg_Flags.Enrolled == 0x01)
                    {
                        for (byte bbb = 0; bbb < 16; bbb++)
                        {
                            int m = _RamGlobale.LanCluster[Cluster].Nodo[Panel].IOModule16[aaa].LinePrg[bbb].Zona;
                            if (!lz.Contains(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m])) lz.Add(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m]);
                        }
                    }
                }

                //-----------------------------------------------------------------------
                //------------RELE
                for (byte aaa = 0; aaa < 16; aaa++)
                {
                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].RelayModule[aaa].BoardCfg.BoardCfg_Flags.Enrolled == 0x01)
                    {
                        for (byte bbb = 0; bbb < 4; bbb++)
                        {
                            int m = _RamGlobale.LanCluster[Cluster].Nodo[Panel].RelayModule[aaa].RelePrg[bbb].Zona;
                            if (!lz.Contains(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m])) lz.Add(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m]);
                        }
                    }
                }

                //-----------------------------------------------------------------------
                //------------PSU
                for (byte aaa = 0; aaa < 4; aaa++)
                {
                    // PSU outputs are read through NacPrg like NAC boards, but only three per
                    // module.
                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].PSUModule[aaa].BoardCfg.BoardCfg_Flags.Enrolled == 0x01)
                    {
                        for (byte bbb = 0; bbb < 3; bbb++)
                        {
                            int m = _RamGlobale.LanCluster[Cluster].Nodo[Panel].PSUModule[aaa].NacPrg[bbb].CommonLinePrg.Zona;
                            if (!lz.Contains(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m])) lz.Add(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Zone[m]);
                        }
                    }
                }

            return lz;
        }

        /// <summary>
        /// Returns the device indices (0–240) on one loop whose assigned zone equals zone and whose
        /// own Enrolled flag is nonzero. The list is empty if the loop's board is not enrolled. If
        /// anything throws, the message is logged at debug level and the indices collected so far
        /// are returned.
        /// </summary>
        public List<int> getPoinFromZoneLoop(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, byte Cluster, byte Panel, int zone, byte loop)
        {
            List<int> lz = new List<int>();
            try
            {
                int k = loop / 2;
                AnchiseGeneral.T_LoopModulePrg tgg = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[k];
                if (tgg.BoardCfg.BoardCfg_Flags.Enrolled != 1) return lz;
                for (int i = 0; i < 241; i++)
                {
                    int m = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[k].LoopPrg[loop % 2].Device[i].CommonLinePrg.Zona;
                    // Zone numbers above 1000 are never matched, so a requested zone above 1000
                    // always yields an empty list.
                    if (m <= 1000)
                    {
                        if (m == zone)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[k].LoopPrg[loop % 2].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                            {
                                lz.Add(i);
                            }
                        }
                    }
                }
            }
            catch (Exception o)
            {
                logger.Debug(o.Message);
            }
            return lz;
        }

        /// <summary>
        /// Finds the camera and preset linked to a map object in the SnapshotInfo table of panel
        /// index Panel, and returns them as a two-string array. The first entry that matches wins,
        /// so a whole-system entry placed before a more specific one hides the specific one. If
        /// nothing matches it returns two empty strings. It throws if the panel index is out of
        /// range, and callers catch that.
        /// </summary>
        private string[] getLanObjectCamera(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, byte Cluster, byte Panel, AnchiseGeneral.T_LanMap_Object obj)
        {
            // UInt32.MaxValue in IP marks an entry with no camera, and 255 in Panel marks an entry
            // that applies to every panel of the cluster.
            foreach (AnchiseGeneral.T_SnapshotInfo si in _RamGlobale.LanCluster[Cluster].Nodo[Panel].SnapshotInfo)
            {
                //considero solo le telecamere mappate
                if (si.IP == UInt32.MaxValue) continue;

                //seleziono solo le telecamere del panel che mi interessano OR se  Tag.Panel == 255 (cluster)
                if ((si.Panel != obj.Panel) && (si.Panel != 255)) continue;

                // Block 255, zone 65535 and point 255 together form a whole-system entry. It
                // matches any object type, including types handled by none of the branches below.
                if ((si.Block == 255) && (si.Zone == 65535) && (si.Point == 255))
                {
                    //impianto
                    return new string[] { si.Camera.ToString(), si.Preset.ToString() };
                }
                else
                {
                    //zona
                    if (obj.Type == (Int32)AnchiseGeneral.Def_ItemType.ITEM_ZONA)
                    {
                        // A zone object matches an entry that names only a zone, with block and
                        // point at 255, equal to the object's Counter.
                        if ((si.Point == 255) && (si.Block == 255) && (si.Zone == obj.Counter))
                        {
                            return new string[] { si.Camera.ToString(), si.Preset.ToString() };
                        }
                    }
                    //loop
                    else if(obj.Type == (Int32)AnchiseGeneral.Def_ItemType.ITEM_LOOP)
                    {
                        // A loop object matches an entry that names only a block, with zone 65535
                        // and point 255, equal to the object's Loop.
                        if ((si.Point == 255) && (si.Zone == 65535) && (si.Block == obj.Loop))
                        {
                            return new string[] { si.Camera.ToString(), si.Preset.ToString() };
                        }
                    }
                    //defpoint
                    else if (obj.Type == (Int32)AnchiseGeneral.Def_ItemType.ITEM_DEFPOINT)
                    {
                        // A point matches an entry on its own loop that names its Counter, or
                        // names point 255, meaning the whole loop.
                        if ((si.Zone == 65535) && (si.Block == obj.Loop) && ((si.Point == obj.Counter) || (si.Point == 255)))
                        {
                            return new string[] { si.Camera.ToString(), si.Preset.ToString() };
                        }
                        else if ((si.Block == 255) && (si.Zone != 65535) && (si.Point == 255))
                        {
                            List<int> lz = getPoinFromZoneLoop(_RamGlobale, Cluster, Panel, si.Zone, (byte)obj.Loop);
                            if (lz.Contains(obj.Counter))
                            {
                                return new string[] { si.Camera.ToString(), si.Preset.ToString() };
                            }
                        }                       
                        
                    }
                }
            }
            // Returned when no entry matches, so callers always get two strings and write empty
            // camera and preset elements.
            return new string[] { "", "" };
        }


    }
}
