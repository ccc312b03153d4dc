/*
 * Moves a panel's map data and camera configuration between this program and the panel over FTP,
 * and writes fixed-record BACnet export files. To read maps, the code clears the local xml file
 * and the offline folder, downloads map.xml, parses it into the shared _RamGlobale tree, then
 * fetches the background, object, link and button images into the offline folder and stores their
 * bytes on the entries. Writing icons goes the other way: it uploads images missing on the panel
 * from that same offline folder, so the read must have filled it first, and then deletes remote
 * .png files that no map references. The camera methods log in through JanusFTP and send or fetch
 * onvif.xml, preset.ini and an optional reset file. Problems that do not stop a read are reported
 * as "falseSD" and "falseMap" strings added to ReadWriteByFTP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Net;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region FTP_MAP

        // aggiunto 07/06/2023
        public bool LeggiLanMap(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, byte Cluster, byte Panel)
        {
            // Reads the maps of the panel at LanCluster[Cluster].Nodo[Panel] into RAM and fetches
            // every image they name. It returns true when there is nothing to read: no map.xml, an
            // empty map list, or a missing map folder. It also returns true when some object, link
            // or button images fail, because those are only flagged. It returns false when the
            // server is not ready, map.xml cannot be downloaded, a background image cannot be
            // fetched after retries, or any exception reaches the outer catch.
            try
            {
                string IPAddress;
                // The numeric constructor of IPAddress takes the stored value with its low byte as
                // the first octet. For example, 0x0101A8C0 becomes 192.168.1.1.
                IPAddress
                 cip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
                IPAddress = cip.ToString();
                // This single AnchiseFTP instance handles every check and download in the method,
                // background and icon images alike.
                AnchiseFTP ftp = new AnchiseFTP(IPAddress, null, null);
                logger.Debug("Start LeggiLanMap on ip - {0} | map_ftp_path - {1} | xml_ftp_path - {2}", IPAddress, ftp_file_path, xml_file_path);
                // controllo se il server č disponibile
                if (!ftp.checkStatus())
                {
                    // The readiness check runs before anything is deleted, so a failed connection
                    // leaves the previous xml file and offline images in place.
                    logger.Error("Read fail: ftp server not rady");
                    return false;
                }
                // Cancello il vecchio file e le vecchie mappe 
                if (File.Exists(xml_file_path))
                    File.Delete(xml_file_path);

                // Recreating the offline folder means a file found there later can only have been
                // downloaded earlier in this same read. The skip-if-exists checks below depend on
                // that.
                deleteFolderIfExists(offline_file_path);
                createFolderIfNotExists(offline_file_path);

                // verifico se c'č il file MAP.XML su pannello
                if (!ftp.existFile(offlineMapPath + "map.xml"))
                { 
                    // A panel with no map.xml is treated as having no maps. The local copies have
                    // already been removed, so RAM and disk are both empty of maps.
                    return true;
                }

                // scarico il file MAP.XML su directory corrente
                if (ftp.getFile(offlineMapPath+"map.xml", xml_file_path))
                {
                    // CaricaFileLanMap fills Lan.Maps from the downloaded XML. Every step below
                    // walks that list, so an XML that yields no maps ends the read at the next
                    // check.
                    CaricaFileLanMap(ref _RamGlobale, xml_file_path, Cluster, Panel);

                    // With zero maps the method returns before checking the remote map folder, so
                    // no "falseSD" is raised for an empty configuration.
                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps.Count == 0)
                        return true;

                    // verifico che la cartella delle mappe esiste sul pannello anche lei vuota 
                    if (!ftp.existDir(ftp_file_path))
                    {
                        // The missing folder is reported through "falseSD" while the method still
                        // returns true. The parsed maps stay in RAM without image data.
                        _RamGlobale.ReadWriteByFTP.Add("falseSD");
                        logger.Error("Read sd card fail: no sd card on lan board");
                        return true;
                    }

                    // The retry budget is declared once, outside the map loop, so all backgrounds
                    // together get at most ten extra attempts. For example, if the first map needs
                    // three retries, only seven remain for the rest.
                    int count = 10;
                    // verifico l'esistenza delle immagini delle mappe 
                    foreach (AnchiseGeneral.T_LanMap map in _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.Maps)
                    {
                        // Only the file name part of the local path is used to build the remote
                        // path. The download itself is written to the full ImgFileName taken from
                        // the XML.
                        string filename = Path.GetFileName(map.ImgFileName);
                        bool res = ftp.getFile(ftp_file_path + filename, map.ImgFileName);
                        // Each retry waits one second. When the budget is already spent, a single
                        // failed attempt is final.
                        while (!res && count > 0)
                        {
                            Console.Write("WARNING LOG | " + this.GetType().FullName + " -  retry #" + count);
                            Thread.Sleep(1000);
                            res = ftp.getFile(ftp_file_path + filename, map.ImgFileName);
                            count--;
                        }
                        if (!res)
                        {
                            // A background that cannot be fetched aborts the whole read with
                            // false. Maps processed before it keep the image data they already
                            // received.
                            _RamGlobale.ReadWriteByFTP.Add("falseSD"); 
                            return false;
                        } 
                        // A background that cannot be decoded leaves FileData unchanged and the
                        // read carries on. Dispose releases the GDI+ lock that Image.FromFile
                        // holds on the file.
                        try
                        {
                            System.Drawing.Image img = Image.FromFile(map.ImgFileName);
                            map.FileData =
                             AnchiseFunction.ImageToByte(img);
                            img.Dispose();
                        }
                        catch (Exception)
                        { 
                        }
                        // The counter covers object, link and button images of the current map
                        // only. Every rejected or undownloadable name is blanked to "" so later
                        // code sees no image for that slot.
                        int maps_errors = 0;
                        foreach (AnchiseGeneral.T_LanMap_Object obj in map.LanObj)
                        {
                            // An object can hold several image names. Each slot is checked and
                            // fetched on its own, and an empty slot is skipped without being
                            // counted.
                            for (int i = 0; i < obj.ImgFileName.Length; ++i)
                            {
                                if (string.IsNullOrEmpty(obj.ImgFileName[i]))
                                    continue;
                                // A name that would resolve outside the offline folder, for
                                // example one containing "..", is blanked and counted instead of
                                // being downloaded.
                                if (!isInsideOfflineFolder(obj.ImgFileName[i]))
                                {
                                    obj.ImgFileName[i] = "";
                                    ++maps_errors;
                                    continue;
                                }
                                // Both paths are built by plain concatenation, so
                                // offline_file_path and ftp_file_path are expected to end with a
                                // directory separator.
                                string offline_path = offline_file_path + obj.ImgFileName[i];
                                string ftp_path = ftp_file_path + obj.ImgFileName[i];
                                // If the file is already present, it was downloaded earlier in
                                // this read for another entry with the same name. An icon shared
                                // by many objects is therefore transferred only once.
                                if (!File.Exists(offline_path))
                                {
                                    if (!ftp.getFile(ftp_path, offline_path))
                                    {
                                        obj.ImgFileName[i] = "";
                                        ++maps_errors;
                                        continue;
                                    }
                                }
                                // Decoding errors here are not caught locally and reach the outer
                                // catch, so the read ends with false. FileData is a single field
                                // overwritten for every slot, so it ends up holding the last image
                                // that loaded.
                                System.Drawing.Image img = Image.FromFile(offline_file_path + obj.ImgFileName[i]);
                                obj.FileData = AnchiseFunction.ImageToByte(img);
                                img.Dispose();
                            }
                        }
                        // Each link carries one image name and follows the same rules as objects:
                        // blank names are skipped, names outside the folder are rejected, and
                        // existing local files are reused. Decoding errors again go to the outer
                        // catch.
                        for (int i = 0; i < map.LanLink.Count; ++i )
                        {
                            if (string.IsNullOrEmpty(map.LanLink[i].ImgFileName))
                                continue;
                            if (!isInsideOfflineFolder(map.LanLink[i].ImgFileName))
                            {
                                map.LanLink[i].ImgFileName = "";
                                ++maps_errors;
                                continue;
                            }
                            string offline_path = offline_file_path + map.LanLink[i].ImgFileName;
                            string ftp_path = ftp_file_path + map.LanLink[i].ImgFileName;
                            if (!File.Exists(offline_path))
                            {
                                if (!ftp.getFile(ftp_path, offline_path))
                                {
                                    map.LanLink[i].ImgFileName = "";
                                    ++maps_errors;
                                    continue;
                                }
                            }
                            Image img = Image.FromFile(offline_file_path + map.LanLink[i].ImgFileName);
                            map.LanLink[i].FileData = AnchiseFunction.ImageToByte(img);
                            img.Dispose();
                        }


                        // Buttons follow the same rules, but decoding happens inside its own try.
                        // An unreadable button image is only logged, and its FileData keeps
                        // whatever it held before.
                        for (int i = 0; i < map.LanBtn.Count; ++i)
                        {
                            if (!string.IsNullOrEmpty(map.LanBtn[i].ImgFileName))
                            {
                                if (!isInsideOfflineFolder(map.LanBtn[i].ImgFileName))
                                {
                                    map.LanBtn[i].ImgFileName = "";
                                    ++maps_errors;
                                    continue;
                                }
                                string offline_path = offline_file_path + map.LanBtn[i].ImgFileName;
                                string ftp_path = ftp_file_path + map.LanBtn[i].ImgFileName;
                                if (!File.Exists(offline_path))
                                {
                                    if (!ftp.getFile(ftp_path, offline_path))
                                    {
                                        map.LanBtn[i].ImgFileName = "";
                                        ++maps_errors;
                                        continue;
                                    }
                                }
                                try
                                {
                                    Image img = Image.FromFile(offline_path);
                                    map.LanBtn[i].FileData = AnchiseFunction.ImageToByte(img);
                                    img.Dispose();
                                }
                                catch (Exception e)
                                {
                                    logger.Error("Lettura con versione del software diversa - " + e.Message);
                                }
                            }
                        }
                        // One "falseMap" entry is added for each map that had at least one
                        // failure. For example, three faulty maps add three entries while the
                        // method still returns true.
                        if (maps_errors > 0)
                            _RamGlobale.ReadWriteByFTP.Add("falseMap");
                    }
                }
                else
                {
                    return false;
                }               
                
                // This point is also reached when some icons were blanked, so true means every
                // map.xml entry and background was handled, not that every icon loaded.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failure to decode an object or link image, is written
                // to the console and reported as false.
                Console.Write("ERROR LOG | " + this.GetType().FullName + " - " + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Tests whether a relative image name stays inside offline_file_path. An empty base falls
        /// back to the current directory. Both paths pass through Path.GetFullPath, which collapses
        /// "." and ".." segments. The result must start with the base, ignoring case, and be
        /// strictly longer than it. With base C:\app\offline\, "a.png" passes, "..\a.png" resolves
        /// to C:\app\a.png and fails, and an empty name resolves to the base itself and fails the
        /// length test. Names with invalid path characters throw and yield false.
        /// </summary>
        private bool isInsideOfflineFolder(string name)
        {
            try
            {
                string baseFull = Path.GetFullPath(string.IsNullOrEmpty(offline_file_path) ? "." + Path.DirectorySeparatorChar : offline_file_path);
                string full = Path.GetFullPath(offline_file_path + name);
                return full.Length > baseFull.Length && full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Picks an icon folder name for a map object. Only objects with Type 132 get one; every
        /// other type returns the empty string. For type 132 the loop device is found from the
        /// object's real module, real loop and Counter. The folder then depends on the device's
        /// MoreInfo bits and either its line type or its map class.
        /// </summary>
        private string getIconFolderFromType(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, byte Cluster, byte Panel, AnchiseGeneral.T_LanMap_Object obj)
        {
            string folder = "";
            int m;
            int l;
            byte type;
            switch(obj.Type)
            {
                case 132:
                    m = obj.getRealModule();
                    l = obj.getRealLoop();
                    // The module, loop and device lookups are outside any try. An index beyond the
                    // configured arrays throws out of this method to the caller; only the class
                    // lookup further down is guarded.
                    var lp = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l];

                    type = 0;

                    // IsNewMoreInfo looks at the ROM signature of repeater 0 and the panel model.
                    // When it returns false, the line-type table is never used and only the class
                    // table below applies.
                    if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom,_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO))
                    {
                        // With MoreInfo bit 5 set, the folder comes from the device's line type
                        // and uses the _WL names. Line types that are not listed leave folder
                        // empty. With bit 5 clear, the map class decides.
                        if (AnchiseFunction.IsBitSet(lp.Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 5))
                        {
                            switch (lp.Device[obj.Counter].CommonLinePrg.Type)
                            {
                                case (byte)AnchiseGeneral.C_PERIT.SENSORE_OTT:
                                    // For optical sensors, bit 0 selects FA100. Otherwise bit 4
                                    // selects SENSOR_R instead of SENSOR_WL. For example, MoreInfo
                                    // 0x21 gives FA100, 0x30 gives SENSOR_R and 0x20 gives
                                    // SENSOR_WL.
                                    if (AnchiseFunction.IsBitSet(lp.Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 0))
                                    {
                                        folder = "FA100";
                                    }
                                    else
                                    {
                                        // aggiunto 19/08/2023
                                        folder = "SENSOR_WL";
                                        if (AnchiseFunction.IsBitSet(lp.Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 4))
                                        {
                                            folder = "SENSOR_R";

                                        }
                                    }
                                    break;
                                case (byte)AnchiseGeneral.C_PERIT.SENSORE_ANALOGICO:
                                    folder = "SENSOR_WL";
                                    break;
                                case (byte)AnchiseGeneral.C_PERIT.SENSORE_TERMICO:
                                    folder = "SENSOR_WL";
                                    break;
                                case (byte)AnchiseGeneral.C_PERIT.PULSANTE:
                                    folder = "CALL_POINT_WL";
                                    break;
                                case (byte)AnchiseGeneral.C_PERIT.MODULO_INGRESSI:
                                    folder = "INPUT_MOD_WL";
                                    break;
                                case (byte)AnchiseGeneral.C_PERIT.MODULO_RELE:
                                    folder = "OUTPUT_MOD_WL";
                                    break;
                                case 7:
                                    folder = "SOUNDER_WL";
                                    break;
                                case (byte)AnchiseGeneral.C_PERIT.TRASLAT_LONTANO_NEW:
                                    folder = "TRASL_ARGUS";
                                    break;
                            }
                        }
                        else
                        {
                            // A negative Classe marks a class not yet computed. DeterminaClasseMap
                            // runs once, and its result is cached on the object so later calls
                            // skip the lookup.
                            if (obj.Classe < 0)
                            {
                                try
                                {
                                    type = AnchiseGeneral.DeterminaClasseMap(
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Device[obj.Counter],
                                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Type);
                                    obj.Classe = type;
                                }
                                catch (Exception)
                                {
                                    logger.Debug("{0} : PANEL {}  - - point not find on this configuration", obj.Label, obj.Panel);
                                    // On a failed lookup, type 255 falls through to DEFAULT.
                                    // Classe stays negative, so the lookup is tried again on the
                                    // next call.
                                    type = 255;
                                }
                                
                            }
                            else
                            {
                                type = (byte)obj.Classe;
                            }
                            // Class 1 also reads bits 0 and 4, so MoreInfo 0x01 gives FA100, 0x10
                            // gives SENSOR_R and 0x00 gives SENSOR. Codes not listed, including
                            // 255, give DEFAULT.
                            switch (type)
                            {
                                case 1:
                                    folder = "SENSOR";
                                    if (AnchiseFunction.IsBitSet(lp.Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 0))
                                    {
                                        folder = "FA100";
                                    }
                                    else
                                    {
                                        if (AnchiseFunction.IsBitSet(lp.Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 4))
                                        {
                                            folder = "SENSOR_R";
                                        }
                                    }
                                        break;
                                case 2:
                                    folder = "INPUT_MOD";
                                    break;
                                case 3:
                                    folder = "OUTPUT_MOD";
                                    break;
                                case 4:
                                    folder = "INP_OUT_MOD";
                                    break;
                                case 5:
                                    folder = "SOUNDER";
                                    break;
                                case 6:
                                    folder = "CALL_POINT";
                                    break;
                                case 13:
                                    folder = "LAMP";
                                    break;
                                case 11:
                                    folder = "GAS";
                                    break;
                                case 12:
                                    folder = "PSU";
                                    break;
                                default:
                                    folder = "DEFAULT";
                                    break;

                            }
                        }


                    }
                    else
                    {
                        // Without the newer MoreInfo handling, the same cached-class lookup and
                        // class-to-folder table are used as in the bit-5-clear branch above.
                        if (obj.Classe < 0)
                        {
                            try
                            {
                                type = AnchiseGeneral.DeterminaClasseMap(
                                 _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Device[obj.Counter],
                                 _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[m].LoopPrg[l].Type);
                                obj.Classe = type;
                            }
                            catch (Exception)
                            {
                                logger.Debug("{0} : PANEL {}  - - point not find on this configuration", obj.Label, obj.Panel);
                                type = 255;
                            }

                        }
                        else
                        {
                            type = (byte)obj.Classe;
                        }
                        switch (type)
                        {
                            case 1:
                                folder = "SENSOR";
                                if (AnchiseFunction.IsBitSet(lp.Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 0))
                                {
                                    folder = "FA100";
                                }
                                else
                                {
                                    if (AnchiseFunction.IsBitSet(lp.Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 4))
                                    {
                                        folder = "SENSOR_R";
                                    }
                                }
                                break;
                            case 2:
                                folder = "INPUT_MOD";
                                break;
                            case 3:
                                folder = "OUTPUT_MOD";
                                break;
                            case 4:
                                folder = "INP_OUT_MOD";
                                break;
                            case 5:
                                folder = "SOUNDER";
                                break;
                            case 6:
                                folder = "CALL_POINT";
                                break;
                            case 13:
                                folder = "LAMP";
                                break;
                            case 11:
                                folder = "GAS";
                                break;
                            case 12:
                                folder = "PSU";
                                break;
                            default:
                                folder = "DEFAULT";
                                break;

                        }
                    }
                    break;
            }
            // The folder is a bare name with no separators. Non-132 objects return the initial
            // empty string.
            return folder;
        }
        

        /// <summary>
        /// Uploads the images of the given maps into the panel's map folder, then deletes remote
        /// .png files no map refers to. ftp must be an AnchiseFTP; any other type throws
        /// InvalidCastException, which is caught and returns false. Object, link and button files
        /// are sent from offline_file_path, so they must already be there, as LeggiLanMap leaves
        /// them. A single failed upload only nulls that entry's name. The method returns false if
        /// the map folder is missing or any exception occurs.
        /// </summary>
        public bool trasferisciIconeMap(
            object ftp,
            List<AnchiseGeneral.T_LanMap> Maps)
        {
            try
            {
                AnchiseFTP oggetto_ftp = (AnchiseFTP)ftp;



                // Sul pannello potrei avere delle immagini salvate che prima erano in mappa
                // ma che non lo sono piů, e le devo cancellare per non occupare spazi
                List<string> imgInMap = new List<string>();

                // Verifico che la cartella delle mappe sul pannello esiste
                // se non esiste non continuo altrimenti si blocca
                if (!oggetto_ftp.existDir(ftp_file_path))
                {
                    // Stopping here, before any map entry is touched, also keeps the cleanup step
                    // from running against a folder that does not exist.
                    return false;
                }

                // imgInMap collects every file name still referenced by some map. After the loop
                // it serves as the keep list for deleting remote files.
                foreach (AnchiseGeneral.T_LanMap map in Maps)
                {
                    string filename = Path.GetFileName(map.ImgFileName);
                    // Image di sfondo della mappa
                    System.Drawing.Image img = AnchiseFunction.ByteToImage(map.FileData);
                    // When the background has no name, or its file is not on the panel, the image
                    // bytes are saved under a new GUID name and uploaded. An existing remote file
                    // is never overwritten; it is kept and reused as is.
                    if (string.IsNullOrEmpty(filename) ||
                        !oggetto_ftp.existFile(ftp_file_path + filename))
                    {
                        filename = Guid.NewGuid().ToString() + ".png";
                        img.Save(offline_file_path + filename, System.Drawing.Imaging.ImageFormat.Png);
                        img.Dispose();
                        // ImgFileName now holds the full local path, matching how LeggiLanMap
                        // stores it. If the upload fails it becomes null, but the GUID name is
                        // still added to the keep list.
                        map.ImgFileName = offline_file_path + filename;
                        // trasferisco
                        if (!oggetto_ftp.sendFile(ftp_file_path + filename, map.ImgFileName))
                        {
                            map.ImgFileName = null;
                        }
                    }
                    imgInMap.Add(filename);

                    for (int s = 0; s < map.LanObj.Count; ++s)
                    {
                        AnchiseGeneral.T_LanMap_Object obj = map.LanObj[s];
                        for (int i = 0; i < obj.ImgFileName.Length; ++i)
                        {
                            if (string.IsNullOrEmpty(obj.ImgFileName[i]))
                                continue;

                            // Only the name part is used, so the same flat name is looked up in
                            // both the remote and the local folder. A failed upload nulls the
                            // slot, but the name still enters the keep list.
                            filename = Path.GetFileName(obj.ImgFileName[i]);
                            if (!oggetto_ftp.existFile(ftp_file_path + filename))
                            {
                                if (!oggetto_ftp.sendFile(ftp_file_path + filename, offline_file_path + filename))
                                {
                                    obj.ImgFileName[i] = null;
                                }
                            }
                            imgInMap.Add(filename);
                        }
                    }
                    for (int s = 0; s < map.LanLink.Count; ++s)
                    {
                        if (!string.IsNullOrEmpty(map.LanLink[s].ImgFileName))
                        {
                            filename = Path.GetFileName(map.LanLink[s].ImgFileName);

                            // For links, ImgFileName is reduced to the bare name only when an
                            // upload is attempted. When the file already exists remotely, the
                            // stored value is left as it was.
                            if (filename == null || !oggetto_ftp.existFile(ftp_file_path + filename))
                            {
                                map.LanLink[s].ImgFileName = filename;
                                // trasferisco
                                if (!oggetto_ftp.sendFile(ftp_file_path + filename, offline_file_path + filename))
                                {
                                    map.LanLink[s].ImgFileName = null;
                                }
                            }
                            imgInMap.Add(filename);
                        }
                    }

                    // Buttons follow the link logic: the name is reduced to the bare file name
                    // before sending, and a failed send clears it.
                    for (int s = 0; s < map.LanBtn.Count; ++s)
                    {
                        if (!string.IsNullOrEmpty(map.LanBtn[s].ImgFileName))
                        {
                            filename = Path.GetFileName(map.LanBtn[s].ImgFileName);

                            if (!oggetto_ftp.existFile(ftp_file_path + filename))
                            {
                                map.LanBtn[s].ImgFileName = filename;
                                // trasferisco
                                if (!oggetto_ftp.sendFile(ftp_file_path + filename, offline_file_path + map.LanBtn[s].ImgFileName))
                                {
                                    map.LanBtn[s].ImgFileName = null;
                                }
                            }
                            imgInMap.Add(filename);
                        }
                    }
                }

                // adesso vado a cancellarmi tutte le immagini che non ci sono piů nella mappa
                string[] imgOnMmc = oggetto_ftp.directoryListSimple(ftp_file_path);
                // The listing is compared directly against the bare names in the keep list. Only
                // entries whose extension is exactly ".png", compared case-sensitively, are
                // deleted. For example, with keep list {a.png} and listing {a.png, b.png, c.jpg,
                // d.PNG}, only b.png is removed.
                foreach (string imgTmp in imgOnMmc)
                {
                    if (!imgInMap.Contains(imgTmp))
                    {
                        if (Path.GetExtension(imgTmp) == ".png")
                        {
                            oggetto_ftp.deleteFile(ftp_file_path + imgTmp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Write("ERROR LOG | " + this.GetType().FullName + " - " + ex.ToString());
                return false;
            }
            return true;

        }
        /// <summary>
        /// Saves the bitmap as a PNG under a new GUID name in the map folder next to the
        /// executable, creating the folder when needed, and returns the full path. Each call
        /// produces a distinct file, so earlier saves are never overwritten. The bitmap stays owned
        /// by the caller.
        /// </summary>
        public static string moveUniqueImg(System.Drawing.Bitmap image)
        {
            string Folder = System.Windows.Forms.Application.StartupPath + "\\map\\";
            createFolderIfNotExists(Folder);
            string MapName = Folder + Guid.NewGuid().ToString() + ".png";
            image.Save(MapName, System.Drawing.Imaging.ImageFormat.Png);
            return MapName;
        }
        /// <summary>
        /// Returns true when the folder already exists or was created. It returns false only when
        /// Directory.CreateDirectory throws, for example on an invalid path or missing permission.
        /// </summary>
        public static bool createFolderIfNotExists(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks for the maps folder on the panel. It connects to Old_ip when that value is
        /// non-zero and differs from ip, and to ip otherwise. The result is true only when
        /// /mnt/card/maps/ is absent. It is false when the folder exists or the check throws; the
        /// exception message is logged.
        /// </summary>
        public static bool checkSdCard(AnchiseGeneral.Tag_RAM_Globale _RamGlobale, int Cluster, int Panel)
        {
            string IPAddress;
            IPAddress
             cip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip != 0 && _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip != _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip)
                cip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip);
            IPAddress = cip.ToString();
            AnchiseFTP ftp = new AnchiseFTP(IPAddress, null, null);
            try
            {
                if (!ftp.existDir("/mnt/card/maps/"))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return false;

            }
            return false;
        }

        /// <summary>
        /// Deletes a directory tree by running cmd.exe with "rmdir /s /q" in a hidden window and
        /// waiting for it to finish. The path is quoted, so spaces are allowed. It returns true
        /// when the folder did not exist or the process ran, and false only if starting the process
        /// throws.
        /// </summary>
        public static bool deleteFolderIfExists(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = "CMD.exe";
                    p.StartInfo.Arguments = "/C rmdir /s /q \"" + path + "\"";
                    p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    p.Start();
                    p.WaitForExit();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region trasferisci Xml telecamera
        // ============================= SCARICA ===============================

        /// <summary>
        /// Trasferisce il file XML della telecamera su pannello
        /// </summary>
        /// <param name="DatiGlobali"></param>
        /// <returns></returns>
        public bool ScriviXmlCamera(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale,globaldatatype DatiGlobali,bool Resetta,Byte Cluster,Byte Panel)
        {
            // Uses the same address choice as checkSdCard: Old_ip wins when it is non-zero and
            // differs from ip. The method then logs in as root, generates onvif.xml and preset.ini
            // beside the executable and sends them. A file that could not be generated is deleted
            // on the panel instead. When Resetta is true, a reset file is also uploaded to
            // /var/tmp.
            string IPAddress;
            int port;
            Janus.JanusFTP ftp;

            IPAddress cip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip != 0)
            {
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip != _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip)
                    cip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip);
            }
            IPAddress = cip.ToString();
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port != 5004)
                port = Convert.ToInt32(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port);
            else
                port = 5004;
            ftp = new Janus.JanusFTP(IPAddress);

            try
            {
                Encoding l_enc = Encoding.UTF8;
                ftp.janus_user = "root";
                // The stored password bytes are decoded as UTF-8 and cut at the first NUL, so
                // padding in the byte array is not sent. For example, bytes "abc\0\0" become
                // "abc".
                ftp.janus_pass = new string(l_enc.GetChars(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass));
                if (ftp.janus_pass.Contains('\0'))
                    ftp.janus_pass = ftp.janus_pass.Substring(0, ftp.janus_pass.IndexOf('\0'));
	            // A negative result from open ends the method with false before any local file is
	            // generated.
	            if (ftp.open(IPAddress) < 0)
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }

            // CreaFileOnvif writes onvif.xml into the startup folder. Whether that file exists
            // afterwards decides between uploading it to /etc and deleting /etc/onvif.xml on the
            // panel.
            CreaFileOnvif(_RamGlobale, Application.StartupPath + "\\onvif.xml", Cluster, Panel);
            if (File.Exists(Application.StartupPath + "\\onvif.xml"))
            {
                //SALVA FILE IN MAPPA MMC
                if (ftp.sendfile(Application.StartupPath + "\\onvif.xml", "/etc", 1) < 0)
                {
                    return false;
                }

                // preset.ini is only considered after onvif.xml was sent successfully. It follows
                // the same rule: upload it to /etc/praesidia when it exists, delete the remote
                // copy when it does not.
                CreaFileOnvif_INI(_RamGlobale, Application.StartupPath + "\\preset.ini", Cluster, Panel);
                if (File.Exists(Application.StartupPath + "\\preset.ini"))
                {
                    //SALVA FILE IN MAPPA MMC
                    if (ftp.sendfile(Application.StartupPath + "\\preset.ini", "/etc/praesidia", 1) < 0)
                    {
                        return false;
                    }
                }
                else
                    ftp.DeleteFile("/etc/praesidia/preset.ini");
            }
            else
            {
                ftp.DeleteFile("/etc/onvif.xml");
            }

            // The reset file holds one line, "RESET". It is overwritten each time and sent with 0
            // as the last argument, where the configuration files use 1. The result of that send
            // is not checked.
            if (Resetta)
            {
                //CREA RESET
                StreamWriter fwreset = null;
                fwreset = new StreamWriter(new FileStream(Application.StartupPath + "\\reset",
                               FileMode.Create, FileAccess.Write));

                fwreset.Write("RESET" + Environment.NewLine);

                if (fwreset != null)
                    fwreset.Close();

                //SALVA FILE IN MAPPA TMP
                ftp.sendfile(Application.StartupPath + "\\reset","/var/tmp",0);
            }

            ftp.close();

            // True means the configuration uploads and deletions were attempted without a negative
            // sendfile result. The reset transfer does not affect the result.
            return true;
        }

        // ============================= CARICA ===============================
        
        /// <summary>
        /// Legge il file XML della telecamera
        /// </summary>
        /// <param name="DatiGlobali"></param>
        /// <returns></returns>
        public bool LeggiXmlCamera(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, Byte Cluster,Byte Panel, globaldatatype DatiGlobali)
        {
            // Fetches /etc/onvif.xml from the panel at ip into the startup folder and loads it
            // with CaricaFileONVIF. When getfile returns a negative value, the panel's
            // TelecamereOnvif data goes to PulisciInfoOnvif instead. The method returns true in
            // both cases, and false on a login failure or an exception. Old_ip is not consulted
            // here.
            try
            {
                string IPAddress;// l'indirizzo di rete della cpu
                int port;
                IPAddress cip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
                IPAddress = cip.ToString();
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port != 5004)
                    port = Convert.ToInt32(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port);
                else
                    port = 5004;

                Janus.JanusFTP ftp;
                ftp = new Janus.JanusFTP(IPAddress);

                try
                {
                    Encoding l_enc = Encoding.UTF8;
                    ftp.janus_user = "root";
                    ftp.janus_pass = new string(l_enc.GetChars(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass));
                    if (ftp.janus_pass.Contains('\0'))
                        ftp.janus_pass = ftp.janus_pass.Substring(0, ftp.janus_pass.IndexOf('\0'));
                    if (ftp.open(IPAddress) < 0)
                        return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }

                //SCARICA PRESETS + PER
                if (ftp.getfile("onvif.xml", "/etc",Application.StartupPath + "\\onvif.xml", 1) < 0)
                    PulisciInfoOnvif(_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif);
                else
                {
                    // Loading reads the local copy that was just downloaded into the startup
                    // folder, overwriting any earlier download there.
                    CaricaFileONVIF(ref _RamGlobale, Application.StartupPath + "\\onvif.xml", DatiGlobali, Cluster, Panel);
                }

                ftp.close();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
            
        }

        /// <summary>
        /// Same download-and-load sequence as the overload above, reporting three progress steps:
        /// Value is 1 after login, 2 after the download and 3 at the end, against Maximum 3.
        /// </summary>
        public bool LeggiXmlCamera(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, Byte Cluster, Byte Panel, globaldatatype DatiGlobali, ref System.Windows.Forms.ToolStripProgressBar progress_bar)
        {
            try
            {
                string IPAddress;// l'indirizzo di rete della cpu
                int port;

                IPAddress cip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
                IPAddress = cip.ToString();
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port != 5004)
                    port = Convert.ToInt32(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port);
                else
                    port = 5004;
                
                progress_bar.Visible = true;
                progress_bar.Minimum = 0;
                progress_bar.Maximum = 3;
                progress_bar.Value = 0;

                Janus.JanusFTP ftp;
                ftp = new Janus.JanusFTP(IPAddress);

                try
                {
                    Encoding l_enc = Encoding.UTF8;
                    ftp.janus_user = "root";
                    ftp.janus_pass = new string(l_enc.GetChars(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass));
                    if (ftp.janus_pass.Contains('\0'))
                        ftp.janus_pass = ftp.janus_pass.Substring(0, ftp.janus_pass.IndexOf('\0'));
                    if (ftp.open(IPAddress) < 0)
                        return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    // In this overload a login exception is shown and logged but does not return.
                    // Execution continues to the download step with the same ftp object.
                    logger.Error(ex.Message);
                }

                progress_bar.Value += 1;

                //SCARICA PRESETS + PER
                if (ftp.getfile("onvif.xml","/etc", Application.StartupPath + "\\onvif.xml",1) < 0)
                    PulisciInfoOnvif(_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif);
                else
                {
                    CaricaFileONVIF(ref _RamGlobale, Application.StartupPath + "\\onvif.xml", DatiGlobali,Cluster,Panel);
                }

                progress_bar.Value += 1;

                // The third step has no work of its own. It completes the bar before the bar is
                // hidden.
                progress_bar.Value += 1;
                ftp.close();

                progress_bar.Visible = false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        #endregion

        /// <summary>
        /// Crea il file LSP per Bacnet(punti in linea DEVICE)
        /// </summary>
        /// <param name="_Ram_Globale"></param>
        /// <param name="FileName"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
        private bool CreaBacnetLSP(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale,string FileName,Byte Cluster,Byte Panel)
        {
            // Writes one 26-byte record per Bacnet_lsp entry, overwriting the file. Each record
            // holds the index as two bytes (low byte first, so 300 becomes 44, 1), then Type,
            // Counter and Panel, then the label buffer. Labels are expected to be at most 20
            // characters so the 21-byte buffer stays within the record. An empty list produces an
            // empty file.
            try
            {
                using (BinaryWriter bw = new BinaryWriter(File.Open(FileName, FileMode.Create)))
                {

                    // The whole file is built in one zero-filled array. j restarts at i*26 for
                    // each record, so every record begins at a fixed offset and unused label bytes
                    // stay zero.
                    byte[] lspdata = new byte[26 * _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp.Count];
                    int j = 0;
                    for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp.Count; i++)
                    {
                        j = i * 26;
                        lspdata[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp[i].index % 256);
                        j++;
                        lspdata[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp[i].index / 256);
                        j++;
                        lspdata[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp[i].Type;
                        j++;
                        lspdata[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp[i].Counter;
                        j++;
                        lspdata[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp[i].Panel;
                        j++;
                        // StringArray is one byte longer than the label and is copied whole into
                        // the record right after the five header bytes.
                        byte[] StringArray = new byte[_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp[i].Label.Length + 1];
                        ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp[i].Label, ref StringArray, 0, StringArray.Length);
                        foreach (byte b in StringArray)
                        {
                            lspdata[j] = b;
                            j++;
                        }
                       

                    }
                    bw.Write(lspdata, 0, lspdata.Length);
                }
                return true;
            }
            catch
            {
                // Any failure, such as a file that cannot be created or a label too long for the
                // array, returns false.
                return false;
            }
        }
        /// <summary>
        /// Crea il file LSZ per Bacnet(punti in linea Zone)
        /// </summary>
        /// <param name="_Ram_Globale"></param>
        /// <param name="FileName"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
        private bool CreaBacnetLSZ(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, string FileName, Byte Cluster, Byte Panel)
        {
            // Uses the same 26-byte layout as the LSP file, but bytes 2 and 3 hold Zona, low byte
            // first, instead of Type and Counter. For example, Zona 513 is written as 1, 2. Panel
            // follows in byte 4 and the label from byte 5.
            try
            {
                using (BinaryWriter bw = new BinaryWriter(File.Open(FileName, FileMode.Create)))
                {

                    // Sizing and fixed record offsets work as in CreaBacnetLSP, so a Bacnet_lsz
                    // list of n entries always produces exactly 26*n bytes.
                    byte[] lszdata = new byte[26 * _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz.Count];
                    int j = 0;
                    for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz.Count; i++)
                    {
                        j = i * 26;
                        lszdata[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz[i].index % 256);
                        j++;
                        lszdata[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz[i].index / 256);
                        j++;

                        lszdata[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz[i].Zona % 256);
                        j++;
                        lszdata[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz[i].Zona / 256);
                        j++;

                        lszdata[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz[i].Panel;
                        j++;
                        byte[] StringArray = new byte[_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz[i].Label.Length + 1];
                        ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz[i].Label, ref StringArray, 0, StringArray.Length);
                        foreach (byte b in StringArray)
                        {
                            lszdata[j] = b;
                            j++;
                        }


                    }
                    bw.Write(lszdata, 0, lszdata.Length);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Crea il file BO per Bacnet(punti in linea uscite)
        /// </summary>
        /// <param name="_Ram_Globale"></param>
        /// <param name="FileName"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        /// <returns></returns>
        private bool CreaBacnetBO(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, string FileName, Byte Cluster, Byte Panel)
        {
            // Writes the Bacnet_bo list with exactly the LSP record layout: index low byte first,
            // Type, Counter, Panel and then the label buffer, each record 26 bytes at offset i*26.
            try
            {
                using (BinaryWriter bw = new BinaryWriter(File.Open(FileName, FileMode.Create)))
                {

                    byte[] bodata = new byte[26 * _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo.Count];
                    int j = 0;
                    for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo.Count; i++)
                    {
                        j = i * 26;
                        bodata[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo[i].index % 256);
                        j++;
                        bodata[j] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo[i].index / 256);
                        j++;
                        bodata[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo[i].Type;
                        j++;
                        bodata[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo[i].Counter;
                        j++;
                        bodata[j] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo[i].Panel;
                        j++;
                        byte[] StringArray = new byte[_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo[i].Label.Length + 1];
                        ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo[i].Label, ref StringArray, 0, StringArray.Length);
                        foreach (byte b in StringArray)
                        {
                            bodata[j] = b;
                            j++;
                        }


                    }
                    bw.Write(bodata, 0, bodata.Length);
                }
                return true;
            }
            catch
            {
                // Any exception while building or writing the file returns false.
                return false;
            }
        }
    }    
}
