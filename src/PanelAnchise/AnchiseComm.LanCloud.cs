/*
 * Moves the LAN configuration of one panel, chosen by cluster and panel index inside the global
 * RAM structure, between the application and the cloud, and sends test and programming commands
 * over the channel. Reading asks the cloud for the fixed ONVIF, BACnet and map files, plus every
 * file listed in the remote map folder. It then copies what arrives under MyArchive into the
 * startup folder and loads each file into the panel's RAM, clearing that data when a file is
 * missing. Writing works the other way: it rebuilds each file from RAM, packs it into
 * MyArchive.zip under its remote path, deletes the remote copy of any file it cannot produce,
 * uploads the zip with a file count and can ask the panel to reset. The map helpers prepare the
 * image files that go into that zip, and the two command methods retry a busy reply and report the
 * outcome with a message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

using PanelAnchise;
using System.Xml.Linq;
using static PanelAnchise.AnchiseGeneral;
using System.Data.OleDb;
using System.Runtime.Remoting.Messaging;
using System.Linq.Expressions;
using System.Web;
using System.Runtime.Remoting.Contexts;
using Ionic.Zlib;
using onvif.services;
using NLog;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Returns false when the download call reports a nonzero result or when any step throws.
        /// If an exception stops the method partway, the loads that already ran stay in RAM.
        /// </summary>
        public bool LeggiSchedaLAN_CLOUD(ref Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel)
        {
            bool ret_val = true;

            Boolean ExportWPF = false;

            try
            {
                MyCloud_FTP ftp = new MyCloud_FTP();
                // Seven slots hold the fixed remote files; the array grows only when the remote
                // map folder listing succeeds and is not empty.
                String[] FilesDwl = new String[7];

                MyCloud_FTP.File_Directory[] FFolders = new MyCloud_FTP.File_Directory[1];
                // A nonzero listing result leaves the seven fixed files as the whole download
                // request.
                if (ftp.FtpListDir(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, ftp_file_path, ref FFolders) == 0)
                {
                    if (FFolders.Length != 0)
                    {
                        // Entries from index 7 on take the listed names prefixed with the folder
                        // path; for example, three listed files give an array of 10 with slots 7,
                        // 8 and 9 filled.
                        FilesDwl = new String[7 + FFolders.Length];

                        int k = 7;
                        foreach (MyCloud_FTP.File_Directory elemento in FFolders)
                        {
                            FilesDwl[k] = ftp_file_path + elemento.Name;
                            k++;
                        }
                    }
                }

                // The fixed paths are written after any resize, so they land in the array that is
                // actually sent; filling them earlier would lose them when the larger array
                // replaces the first one.
                FilesDwl[0] = "/etc/onvif.xml";
                FilesDwl[1] = "/etc/bacnet/bacnet_identity";
                FilesDwl[2] = "/etc/bacnet/bacpoint";
                FilesDwl[3] = "/etc/bacnet/baczone";
                FilesDwl[4] = "/etc/bacnet/bacbinout";
                FilesDwl[5] = "/etc/bacnet/bacbinin";
                FilesDwl[6] = "/etc/map.xml";
                // A zero return is treated as success; any other value skips all local processing
                // and makes the method return false.
                if (ftp.FtpDownloadFile(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, FilesDwl, Application.StartupPath) == 0)
                {
                    // Old local copies are removed first so that a file absent from the new
                    // archive is not picked up from an earlier session; the existence checks below
                    // then choose between loading and clearing.
                    if (File.Exists(Application.StartupPath + "\\onvif.xml")) File.Delete(Application.StartupPath + "\\onvif.xml");
                    if (File.Exists(Application.StartupPath + "\\bacnet_identity")) File.Delete(Application.StartupPath + "\\bacnet_identity");
                    if (File.Exists(Application.StartupPath + "\\bacpoint")) File.Delete(Application.StartupPath + "\\bacpoint");
                    if (File.Exists(Application.StartupPath + "\\baczone")) File.Delete(Application.StartupPath + "\\baczone");
                    if (File.Exists(Application.StartupPath + "\\bacbinout")) File.Delete(Application.StartupPath + "\\bacbinout");
                    if (File.Exists(Application.StartupPath + "\\bacbinin")) File.Delete(Application.StartupPath + "\\bacbinin");
                    if (File.Exists(Application.StartupPath + "\\map.xml")) File.Delete(Application.StartupPath + "\\map.xml");

                    // Files are taken from StartupPath\MyArchive\etc and flattened into the
                    // startup folder, overwriting earlier copies. GetFiles throws if this folder
                    // is absent, which ends in the catch and a false result.
                    DirectoryInfo DdirPath = new DirectoryInfo(Application.StartupPath + "\\MyArchive\\etc");
                    foreach (FileInfo FFileFtpDWL in DdirPath.GetFiles())
                    {
                        FFileFtpDWL.CopyTo(Application.StartupPath + "\\" + FFileFtpDWL.Name, true);
                    }
                    // Map images are copied further down only when the archive brought a map.xml.
                    if (File.Exists(Application.StartupPath + "\\map.xml"))
                        ExportWPF = true;

                    // The BACnet loads and clears run only when the archive has a bacnet folder;
                    // without it, the BACnet data already in RAM is left unchanged.
                    if (Directory.Exists(Application.StartupPath + "\\MyArchive\\etc\\bacnet"))
                    {
                        DdirPath = new DirectoryInfo(Application.StartupPath + "\\MyArchive\\etc\\bacnet");
                        foreach (FileInfo FFileFtpDWL in DdirPath.GetFiles())
                        {
                            FFileFtpDWL.CopyTo(Application.StartupPath + "\\" + FFileFtpDWL.Name, true);
                        }

                        // A missing identity file resets the device id to zero and the name to an
                        // empty string instead of keeping the previous values.
                        if (!File.Exists(Application.StartupPath + "\\bacnet_identity"))
                        {
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.device_id = 0;
                            _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.device_name = "";
                        }
                        else CaricaFilebacnet_identity(ref _SP_RAM, Application.StartupPath + "\\bacnet_identity", _DatiGlobali, Cluster, Panel);

                        // The point, zone, binary output and binary input lists follow the same
                        // rule: an absent file empties the list, and a present one is parsed into
                        // it.
                        if (!File.Exists(Application.StartupPath + "\\bacpoint")) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp.Clear();
                        else CaricaFileBacnetLSP(ref _SP_RAM, Application.StartupPath + "\\bacpoint", _DatiGlobali, Cluster, Panel);

                        if (!File.Exists(Application.StartupPath + "\\baczone")) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz.Clear();
                        else CaricaFileBacnetLSZ(ref _SP_RAM, Application.StartupPath + "\\baczone", _DatiGlobali, Cluster, Panel);

                        if (!File.Exists(Application.StartupPath + "\\bacbinout")) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Bacnet_bo.Clear();
                        else CaricaFileBacnetBO(ref _SP_RAM, Application.StartupPath + "\\bacbinout", _DatiGlobali, Cluster, Panel);

                        if (!File.Exists(Application.StartupPath + "\\bacbinin")) _SP_RAM.LanCluster[Cluster].Nodo[Panel].Bacnet_bi.Clear();
                        else CaricaFileBacnetBI(ref _SP_RAM, Application.StartupPath + "\\bacbinin", _DatiGlobali, Cluster, Panel);
                    }

                    // The ONVIF camera data is cleared or reloaded whether or not the bacnet
                    // folder existed.
                    if (!File.Exists(Application.StartupPath + "\\onvif.xml")) PulisciInfoOnvif(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif);
                    else CaricaFileONVIF(ref _SP_RAM, Application.StartupPath + "\\onvif.xml", _DatiGlobali, Cluster, Panel);

                    // Images from MyArchive\mnt\card\maps go into a map folder beside the
                    // executable, which is created on demand; if the maps source folder is absent,
                    // GetFiles throws and the result becomes false.
                    if (ExportWPF == true)
                    {
                        DdirPath = new DirectoryInfo(Application.StartupPath + "\\MyArchive\\mnt\\card\\maps");
                        if (!Directory.Exists(Application.StartupPath + "\\map")) Directory.CreateDirectory(Application.StartupPath + "\\map");
                        foreach (FileInfo FFilemap in DdirPath.GetFiles())
                        {
                            FFilemap.CopyTo(Application.StartupPath + "\\map\\" + FFilemap.Name, true);
                        }
                    }

                    // The map layout is loaded last, from xml_file_path, and only if that file
                    // exists; its absence leaves the map data untouched and still returns true.
                    if (File.Exists(xml_file_path)) 
                        CaricaFileLanMap(ref _SP_RAM, xml_file_path, Cluster, Panel);
                }
                else ret_val = false;
            }
            catch
            {
                // Any exception is swallowed and reported only as a false result.
                ret_val = false;
            }
            return ret_val;
        }

        /// <summary>
        /// Builds MyArchive.zip from the panel's RAM and uploads it in one call. Each file follows
        /// the same pattern. It is created locally, added to the zip under its remote folder and
        /// counted. If it does not exist, the cloud is asked to delete the remote copy, and a reply
        /// of 1 marks the result false. Resetta requests a reset only when the final result is
        /// true.
        /// </summary>
        public bool ScriviLan_CLOUD(ref Tag_RAM_Globale _SP_RAM, bool Resetta, byte Cluster, byte Panel)
        {
            bool ret_val = true;

            Boolean MaxUpdFile = false;
            // Number of entries added to the zip; it is passed to the upload call together with
            // the archive, while MaxUpdFile only records that at least one entry was added.
            int NFileToSend = 0;
            MyCloud_FTP ftp = new MyCloud_FTP();

            // One slot per fixed file: 0 onvif.xml, 1 preset.ini, 2 to 5 the BACnet lists, 6
            // bacnet_identity, 7 map.xml. The RelPath of slot 7 is reused as the folder for the
            // map images.
            File2Zip[] Files = new File2Zip[8];

            // The archive is recreated on each call so that entries from an earlier upload are not
            // sent again.
            if (File.Exists(Application.StartupPath + "\\MyArchive.zip")) File.Delete(Application.StartupPath + "\\MyArchive.zip");
            try
            {
                // Saving a ZipFile with no entries writes an empty archive, which every later step
                // opens by path and adds to.
                using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile())
                {
                    zipCreate.Save(Application.StartupPath + "\\MyArchive.zip");
                }
            }
            catch (Exception ex2)
            {

            }

            // The ONVIF file is generated from RAM; whether it exists afterwards decides between
            // packing it and deleting it remotely.
            CreaFileOnvif(_SP_RAM, Application.StartupPath + "\\onvif.xml", Cluster, Panel);

            if (File.Exists(Application.StartupPath + "\\onvif.xml"))
            {
                // Entries are stored in the zip under the remote folder in RelPath, so the archive
                // mirrors the panel's directory layout.
                Files[0].NomeFile = Application.StartupPath + "\\onvif.xml";
                Files[0].RelPath = "/etc";
                try
                {
                    using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                    {
                        zipCreate.AddDirectoryByName(Files[0].RelPath);
                        zipCreate.AddFile(Files[0].NomeFile, Files[0].RelPath);
                        zipCreate.Save();
                    }
                    MaxUpdFile = true;
                    NFileToSend++;
                }
                catch (Exception ex2)
                {

                }
            }
            else
            {
                // A return of 1 from the delete marks failure; other values leave the result
                // unchanged.
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/onvif.xml") == 1) ret_val = false;
            }

            // The preset file is stored under /etc/praesidia, a folder separate from the ONVIF and
            // BACnet files.
            CreaFileOnvif_INI(_SP_RAM, Application.StartupPath + "\\preset.ini", Cluster, Panel);
            if (File.Exists(Application.StartupPath + "\\preset.ini"))
            {
                Files[1].NomeFile = Application.StartupPath + "\\preset.ini";
                Files[1].RelPath = "/etc/praesidia";
                try
                {
                    using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                    {
                        zipCreate.AddDirectoryByName(Files[1].RelPath);
                        zipCreate.AddFile(Files[1].NomeFile, Files[1].RelPath);
                        zipCreate.Save();
                    }
                    MaxUpdFile = true;
                    NFileToSend++;
                }
                catch (Exception ex2)
                {

                }
            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/praesidia/preset.ini") == 1) ret_val = false;
            }

            // Local BACnet files are removed before regeneration, so the existence checks below
            // reflect only the lists that are non-empty in RAM now.
            if (File.Exists(Application.StartupPath + "\\bacpoint")) File.Delete(Application.StartupPath + "\\bacpoint");
            if (File.Exists(Application.StartupPath + "\\baczone")) File.Delete(Application.StartupPath + "\\baczone");
            if (File.Exists(Application.StartupPath + "\\bacbinout")) File.Delete(Application.StartupPath + "\\bacbinout");
            if (File.Exists(Application.StartupPath + "\\bacbinin")) File.Delete(Application.StartupPath + "\\bacbinin");
            if (File.Exists(Application.StartupPath + "\\bacnet_identity")) File.Delete(Application.StartupPath + "\\bacnet_identity");

            // Becomes true as soon as any BACnet list is non-empty. It decides whether
            // bacnet_identity is written, and it gates the AddDirectoryByName calls for the later
            // BACnet entries.
            bool flag_create_dir = false;

            // An empty list is not written; its remote file is deleted instead.
            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp.Count > 0)
            {
                CreaBacnetLSP(_SP_RAM, Application.StartupPath + "\\bacpoint", Cluster, Panel);
                flag_create_dir = true;
            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/bacpoint") == 1) ret_val = false;
            }
            // The file exists here only if the list was written just above.
            if (File.Exists(Application.StartupPath + "\\bacpoint"))
            {
                Files[2].NomeFile = Application.StartupPath + "\\bacpoint";
                Files[2].RelPath = "/etc/bacnet/";
                try
                {
                    using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                    {
                        zipCreate.AddDirectoryByName(Files[2].RelPath);
                        zipCreate.AddFile(Files[2].NomeFile, Files[2].RelPath);
                        zipCreate.Save();
                    }
                    MaxUpdFile = true;
                    NFileToSend++;
                }
                catch (Exception ex2)
                {

                }
            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/bacpoint") == 1) ret_val = false;
            }

            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz.Count > 0)
            {
                CreaBacnetLSZ(_SP_RAM, Application.StartupPath + "\\baczone", Cluster, Panel);
                flag_create_dir = true;
            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/baczone") == 1) ret_val = false;
            }
            if (File.Exists(Application.StartupPath + "\\baczone"))
            {
                Files[3].NomeFile = Application.StartupPath + "\\baczone";
                Files[3].RelPath = "/etc/bacnet/";
                try
                {
                    using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                    {
                        if (!flag_create_dir) zipCreate.AddDirectoryByName(Files[3].RelPath);
                        zipCreate.AddFile(Files[3].NomeFile, Files[3].RelPath);
                        zipCreate.Save();
                    }
                    MaxUpdFile = true;
                    NFileToSend++;
                }
                catch (Exception ex2)
                {

                }
            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/baczone") == 1) ret_val = false;
            }

            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Bacnet_bo.Count > 0)
            {
                CreaBacnetBO(_SP_RAM, Application.StartupPath + "\\bacbinout", Cluster, Panel);
                flag_create_dir = true;
            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/bacbinout") == 1) ret_val = false;
            }
            if (File.Exists(Application.StartupPath + "\\bacbinout"))
            {
                Files[4].NomeFile = Application.StartupPath + "\\bacbinout";
                Files[4].RelPath = "/etc/bacnet/";
                try
                {
                    using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                    {
                        if (!flag_create_dir) zipCreate.AddDirectoryByName(Files[4].RelPath);
                        zipCreate.AddFile(Files[4].NomeFile, Files[4].RelPath);
                        zipCreate.Save();
                    }
                    MaxUpdFile = true;
                    NFileToSend++;
                }
                catch (Exception ex2)
                {

                }

            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/bacbinout") == 1) ret_val = false;
            }

            if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Bacnet_bi.Count > 0)
            {
                CreaBacnetBI(_SP_RAM, Application.StartupPath + "\\bacbinin", Cluster, Panel);
                flag_create_dir = true;
            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/bacbinin") == 1) ret_val = false;
            }
            if (File.Exists(Application.StartupPath + "\\bacbinin"))
            {
                Files[5].NomeFile = Application.StartupPath + "\\bacbinin";
                Files[5].RelPath = "/etc/bacnet/";
                try
                {
                    using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                    {
                        if (!flag_create_dir) zipCreate.AddDirectoryByName(Files[5].RelPath);
                        zipCreate.AddFile(Files[5].NomeFile, Files[5].RelPath);
                        zipCreate.Save();
                    }
                    MaxUpdFile = true;
                    NFileToSend++;
                }
                catch (Exception ex2)
                {

                }
            }
            else
            {
                if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/bacbinin") == 1) ret_val = false;
            }

            // The identity file is produced only when at least one BACnet list was written. A
            // panel with no BACnet data therefore sends no identity file, and its remote identity
            // file is neither replaced nor deleted.
            if (flag_create_dir)
            {
                String Str;
                // The file holds the device id, the device name and the BACnet password, one per
                // line, with no line break after the last value.
                Str = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.device_id.ToString() + Environment.NewLine;
                Str = Str + _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.device_name + Environment.NewLine;
                Str = Str + _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.bacnet_pass;
                StreamWriter SW = new StreamWriter(new FileStream(Application.StartupPath + "\\bacnet_identity ", System.IO.FileMode.Create, FileAccess.Write));
                SW.Write(Str);
                SW.Close();

                if (File.Exists(Application.StartupPath + "\\bacnet_identity"))
                {
                    Files[6].NomeFile = Application.StartupPath + "\\bacnet_identity";
                    Files[6].RelPath = "/etc/bacnet/";
                    try
                    {
                        using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                        {
                            if (!flag_create_dir) zipCreate.AddDirectoryByName(Files[6].RelPath);
                            zipCreate.AddFile(Files[6].NomeFile, Files[6].RelPath);
                            zipCreate.Save();
                        }
                        MaxUpdFile = true;
                        NFileToSend++;
                    }
                    catch (Exception ex2)
                    {

                    }
                }
                else
                {
                    if (ftp.FtpDeleteFiles(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "/etc/bacnet/bacnet_identity") == 1) ret_val = false;
                }

            }

            // A null document means there is no map data to send; the map file and all images are
            // then skipped.
            XDocument xmlDoc = CreaFileLanMap(ref _SP_RAM, Cluster, Panel);
            if (xmlDoc != null)
            {
                xmlDoc.Save(Application.StartupPath + "\\map.xml");

                if (File.Exists(Application.StartupPath + "\\map.xml"))
                {
                    Files[7].NomeFile = Application.StartupPath + "\\map.xml";
                    Files[7].RelPath = ftp_file_path;
                    try
                    {
                        using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                        {
                            zipCreate.AddDirectoryByName(Files[7].RelPath);
                            // map.xml itself is stored under /etc, while the folder entry added
                            // just before uses the map folder path kept in slot 7.
                            zipCreate.AddFile(Files[7].NomeFile, "/etc");
                            zipCreate.Save();
                        }
                        MaxUpdFile = true;
                        NFileToSend++;
                    }
                    catch (Exception ex2)
                    {

                    }

                    MyCloud_FTP.File_Directory[] FFolders = new MyCloud_FTP.File_Directory[0];
                    // The remote map folder is listed before images are added. If the listing call
                    // fails, no images are packed, but map.xml stays in the zip.
                    if (ftp.FtpListDir(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, ftp_file_path, ref FFolders) == 0)
                    {
                        if (FFolders.Length < 0)
                        {
                            MessageBox.Show(StringheFunct.CercaStringa(252, _SP_RAM._DatiGlobali.StringheGlobali, 140, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                        else
                        {
                            try
                            {
                                // Each map background is first re-saved as a PNG with a fresh GUID
                                // name and its ImgFileName rewritten, so the list built next
                                // contains those new names; the boolean result of this call is not
                                // checked.
                                trasferisciIconeMapLOCALE(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.Maps);
                                // Null means the list could not be built, and then no images are
                                // added.
                                var ListFile_mnt = ElencoImage(ref _SP_RAM, Cluster, Panel);
                                if (ListFile_mnt != null)
                                {
                                    foreach (string ElencoMap in ListFile_mnt)
                                    {
                                        using (Ionic.Zip.ZipFile zipCreate = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                                        {
                                            // Each image is read from the local map folder and
                                            // stored under the remote map folder path. The zip is
                                            // reopened and saved once per image, and each image
                                            // counts toward NFileToSend.
                                            zipCreate.AddFile(Application.StartupPath + "\\map\\" + ElencoMap, Files[7].RelPath);    //I have the file in the zip
                                            zipCreate.Save();
                                        }
                                        MaxUpdFile = true;
                                        NFileToSend++;
                                    }
                                }
                            }
                            catch (Exception ex4)
                            {
                                // An exception while packing images returns false at once, so
                                // nothing is uploaded and no reset is requested, although the zip
                                // already holds earlier entries.
                                return ret_val = false;
                            }
                        }

                    }
                }
            }


            // The upload happens only if at least one entry was added; otherwise the result keeps
            // whatever the remote deletes produced.
            if (MaxUpdFile)
            {
                // The upload result replaces ret_val completely: any value other than 1 sets it to
                // true, which also clears a false left by an earlier remote delete.
                if (ftp.FtpUploadFile(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, Application.StartupPath + "\\MyArchive.zip", NFileToSend) == 1) ret_val = false; else ret_val = true;
            }

            if (ret_val)
            {
                if (Resetta)
                {
                    // The reset goes to the login URL rather than the direct URL used for file
                    // transfers, and its return value is not used.
                    ftp.FtpReset(AnchiseGeneral.Url_Login_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token);
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Converts each map's stored image bytes into a PNG under offline_file_path with a new
        /// GUID name, and points that map's ImgFileName at the full new path, changing the list
        /// passed in. The names of object, link and button images are gathered into a local list
        /// that is not returned. Returns false if any conversion or save throws; maps handled
        /// before the failure keep their new names.
        /// </summary>
        public bool trasferisciIconeMapLOCALE(List<T_LanMap> Maps)
        {
            try
            {
                List<string> paths_img = new List<string>();
                foreach (var map in Maps)
                {
                    var filename_img = Path.GetFileName(map.ImgFileName);
                    Image byteImage = AnchiseFunction.ByteToImage(map.FileData);
                    // A new GUID on every pass means each run writes new files instead of
                    // overwriting; for example, two maps give two distinct PNG names even if their
                    // bytes are equal.
                    filename_img = System.Guid.NewGuid().ToString() + ".png";
                    byteImage.Save(offline_file_path + filename_img, System.Drawing.Imaging.ImageFormat.Png);
                    // The image is disposed right after saving, which releases the bitmap before
                    // the next map is converted.
                    byteImage.Dispose();                          
                    map.ImgFileName = offline_file_path + filename_img;
                    paths_img.Add(filename_img);

                    for (var i = 0; i < map.LanObj.Count; i++)
                    {
                        var lan_obj = map.LanObj[i];
                        // An object can carry several image names; empty slots are skipped.
                        for (int x = 0; x < lan_obj.ImgFileName.Length; x++)
                        {
                            if (String.IsNullOrEmpty(lan_obj.ImgFileName[x]))
                            {
                                continue;
                            }
                            filename_img = Path.GetFileName(lan_obj.ImgFileName[x]);
                            paths_img.Add(filename_img);
                        }
                    }

                    for (var i = 0; i < map.LanLink.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(map.LanLink[i].ImgFileName))
                        {
                            filename_img = Path.GetFileName(map.LanLink[i].ImgFileName);
                            paths_img.Add(filename_img);
                        }
                    }

                    for (var i = 0; i < map.LanBtn.Count; i++)
                    {
                        if (!String.IsNullOrEmpty(map.LanBtn[i].ImgFileName))
                        {
                            filename_img = Path.GetFileName(map.LanBtn[i].ImgFileName);
                            paths_img.Add(filename_img);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the list of image file names referenced by one panel's maps, in first-seen order
        /// and without duplicates. Map backgrounds are reduced to their file name part, while
        /// object, link and button names are taken as stored. Returns null if anything throws while
        /// walking the cluster, panel or maps.
        /// </summary>
        public List<string> ElencoImage(ref Tag_RAM_Globale _RamGlobale, byte Cluster, byte Panel)
        {
            try
            {
                List<string> Paths = new List<string>();
                T_LanCluster pCluster = _RamGlobale.LanCluster[Cluster];

                foreach (var map in pCluster.Nodo[Panel].Lan.Maps)
                {
                    // The membership check keeps only the first occurrence; for example, two maps
                    // sharing the background a.png yield a single entry.
                    if (!Paths.Contains(Path.GetFileName(map.ImgFileName)))
                        Paths.Add(Path.GetFileName(map.ImgFileName));

                    foreach (var lan_obj in map.LanObj)
                    {
                        byte pos = (byte)AnchiseFunction.getPanelIndex(pCluster, lan_obj.Panel);
                        for (int x = 0; x < lan_obj.ImgFileName.Length; x++)
                        {

                            // NameFile stays empty for an empty slot, and the empty-string check
                            // below keeps it out of the list.
                            String NameFile = "";
                            if (!String.IsNullOrEmpty(lan_obj.ImgFileName[x]))
                            {
                                NameFile = NameFile + lan_obj.ImgFileName[x];
                            }
                            if (!Paths.Contains(NameFile))
                                if (NameFile != "")
                                    Paths.Add(NameFile);
                        }
                    }

                    foreach (var lan_lnk in map.LanLink)
                    {
                        // Link and button names are compared and added with any folder part they
                        // carry, unlike the backgrounds above.
                        if (!String.IsNullOrEmpty(lan_lnk.ImgFileName))
                            if (!Paths.Contains(lan_lnk.ImgFileName))
                                Paths.Add(lan_lnk.ImgFileName);
                    }

                    foreach (var lan_btn in map.LanBtn)
                    {
                        if (!String.IsNullOrEmpty(lan_btn.ImgFileName))
                            if (!Paths.Contains(lan_btn.ImgFileName))
                                Paths.Add(lan_btn.ImgFileName);
                    }
                }
                return Paths;
            }
            catch (Exception ex)
            {
            }
            // Reached only after an exception, so callers must treat null as a failed listing.
            return null;
        }

        /// <summary>
        /// Sends a connection-test command and returns the channel's status code. The first five
        /// bytes of code are copied into the buffer that is sent, so code needs at least five
        /// elements. With inOut 1 the method sends command and shows a message for the listed
        /// statuses. With inOut 0 it sends command code 1 first and shows nothing, and any other
        /// inOut sends nothing and returns 0.
        /// </summary>
        public int TestConnesione(int inOut, byte AdrressCommand, byte[] code, byte command)
        {
            byte[] BufferCodice = new byte[5];
            int StatoConnessione = 0;
            BufferCodice[0] = code[0];
            BufferCodice[1] = code[1];
            BufferCodice[2] = code[2];
            BufferCodice[3] = code[3];
            BufferCodice[4] = code[4];
            if (inOut == 1)
            {
                StatoConnessione = channel.CommandTestConn(0, 0, command, BufferCodice, 0, 0, AdrressCommand);
                // A 254 reply is retried up to channel.opt.tries - 1 more times until another code
                // arrives; for example, tries = 3 allows at most three calls in total, and a value
                // of 1 or less means no retry.
                if (StatoConnessione == 254)
                {
                    //operazione lunga in quanto va effettuato il download di un file dal plc, aspettiamo un risposta per un tempo piu' lungo 
                    for (int i = 0; i < channel.opt.tries - 1; i++)
                    {
                        StatoConnessione = channel.CommandTestConn(0, 0, command, BufferCodice, 0, 0, AdrressCommand);
                        if (StatoConnessione != 254)
                            break;
                    }
                }
                // Each status selects its own message, including a status still at 254 after the
                // retries; any code not listed here shows nothing.
                if (StatoConnessione == 0)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 104, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (StatoConnessione == 1)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 105, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (StatoConnessione == 2)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 106, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (StatoConnessione == 254)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 107, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (StatoConnessione == 255)
                {
                    // For 255 the message appears only for a nonzero command; with command 0 the
                    // status is returned without a message.
                    if (command != 0)
                        MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 104, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            else if (inOut == 0)
            {
                // The first call always uses command code 1 whatever command holds, while the
                // retries send command itself.
                StatoConnessione = channel.CommandTestConn(0, 0, 1, BufferCodice, 0, 0, AdrressCommand);
                if (StatoConnessione == 254)
                {
                    //operazione lunga in quanto va effettuato il download di un file dal plc, aspettiamo un risposta per un tempo piu' lungo 
                    for (int i = 0; i < channel.opt.tries - 1; i++)
                    {
                        StatoConnessione = channel.CommandTestConn(0, 0, command, BufferCodice, 0, 0, AdrressCommand);
                        if (StatoConnessione != 254)
                            break;
                    }
                }
            }
            // Returns the last status received, or 0 when inOut is neither 0 nor 1.
            return StatoConnessione;
        }

        /// <summary>
        /// Follows the same flow as the connection test but goes through channel.Command. The
        /// message boxes of the inOut 1 branch appear only when MostraMsg is 0; any other MostraMsg
        /// value makes the call silent and leaves the caller to read the returned status.
        /// </summary>
        public int inOutProgrammazione(int inOut, byte AdrressCommand, byte[] code, byte command, int MostraMsg = 0)
        {
            byte[] BufferCodice = new byte[5];
            int StatoConnessione = 0;
            BufferCodice[0] = code[0];
            BufferCodice[1] = code[1];
            BufferCodice[2] = code[2];
            BufferCodice[3] = code[3];
            BufferCodice[4] = code[4];


            if (inOut == 1)
            {
                StatoConnessione = channel.Command(0, 0, command, BufferCodice, 0, 0, AdrressCommand);
                // Same retry rule as in the connection test: up to tries - 1 extra calls while the
                // reply stays 254.
                if (StatoConnessione == 254)
                {
                    //operazione lunga in quanto va effettuato il download di un file dal plc, aspettiamo un risposta per un tempo piu' lungo 
                    for (int i = 0; i < channel.opt.tries - 1; i++)
                    {
                        StatoConnessione = channel.Command(0, 0, command, BufferCodice, 0, 0, AdrressCommand);
                        if (StatoConnessione != 254)
                            break;
                    }
                }
                // Every branch also tests MostraMsg, so a nonzero value falls through the whole
                // chain without showing anything.
                if (StatoConnessione == 0 && MostraMsg == 0)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 104, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (StatoConnessione == 1 && MostraMsg == 0)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 105, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (StatoConnessione == 2 && MostraMsg == 0)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 106, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (StatoConnessione == 254 && MostraMsg == 0)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 107, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else if (StatoConnessione == 255 && MostraMsg == 0)
                {
                    if (command != 0)
                        MessageBox.Show(StringheFunct.CercaStringa(243, this._DatiGlobali.StringheGlobali, 104, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            else if (inOut == 0)
            {
                // As in the test method, the first call uses command code 1 and only the retries
                // send command.
                StatoConnessione = channel.Command(0, 0, 1, BufferCodice, 0, 0, AdrressCommand);
                if (StatoConnessione == 254)
                {
                    //operazione lunga in quanto va effettuato il download di un file dal plc, aspettiamo un risposta per un tempo piu' lungo 
                    for (int i = 0; i < channel.opt.tries - 1; i++)
                    {
                        StatoConnessione = channel.Command(0, 0, command, BufferCodice, 0, 0, AdrressCommand);
                        if (StatoConnessione != 254)
                            break;
                    }
                }
            }
            // The caller receives the raw status in every case, whether or not a message was
            // shown.
            return StatoConnessione;
        }

    }

}
