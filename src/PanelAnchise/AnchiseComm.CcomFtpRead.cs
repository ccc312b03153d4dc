/*
 * Pulls a panel's network-module configuration into the shared RAM image, and moves map and ONVIF
 * camera data to and from the cloud service. LeggiCComFtp logs into the device over FTP and
 * downloads eight sections of /etc/conf.pccom one after another. Each section is saved to a file
 * in the application folder, then decoded from its fixed byte layout into the
 * LanCluster[Cluster].Nodo[Panel] record passed by ref. ScriviCCOM_MAP_CAM_CLOUD packs map.xml
 * plus images into MyArchive.zip, or writes onvif.xml, and hands the file to MyCloud_FTP.
 * LeggiCCOM_MAP_CAM_CLOUD fetches these back and loads them into the same record. All three
 * methods work through fixed file names in the application startup folder.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using PanelAnchise;
using System.Text.RegularExpressions;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
#pragma warning restore IDE1006, IDE0021, IDE0060, IDE0059, IDE0090, IDE0060, IDE0019, IDE1006, IDE0049, IDE0044, IDE0022, IDE0028, IDE0054

#pragma warning disable IDE1006, IDE0021, IDE0060, IDE0059, IDE0090, IDE0060, IDE0019, IDE1006, IDE0049, IDE0044, IDE0022, IDE0028, IDE0054

        /// <summary>
        /// Returns true only when all eight sections download and decode. It returns false on a
        /// cloud channel, a failed FTP open, the first failed download, or any exception outside
        /// the per-entry address-book guard; such an exception is shown in a message box. Sections
        /// are written into _SP_RAM as soon as they are decoded, so an early return leaves the
        /// earlier sections already replaced. Multi-byte numbers are read low byte first, except
        /// the SSL port in netconfig_parameter.
        /// </summary>
        private bool LeggiCComFtp(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
#pragma warning restore IDE1006, IDE0021, IDE0060, IDE0059, IDE0090, IDE0060, IDE0019, IDE1006, IDE0049, IDE0044, IDE0022, IDE0028, IDE0054

            try
            {
                bool Corretta = true;
                // A cloud connection cannot reach the device by FTP, so the user gets a
                // string-table message and nothing is read.
                if (this._myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud) //GSM selezionato
                {
                    System.Windows.MessageBox.Show(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 102, true), "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return false;
                }
                bool PerSingoloPannello = HowManyPanel != 0;
                ASCIIEncoding ASCII = new ASCIIEncoding();
                HowManyPanel = (HowManyPanel == 0) ? (byte)1 : HowManyPanel;
                byte[] Stringa = new byte[44];
                ASCIIEncoding encoding = new ASCIIEncoding();
                byte HowManyWillReset = 0;
                // Through a gateway, the channel's panel becomes the Hornet address of the target
                // node; otherwise both the channel panel and FromPanel are forced to 0.
                if (DaHornetGateway)
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    this._myCanale.Panel = 0;
                    FromPanel = 0;
                }
                if (HowManyPanel == 255) HowManyWillReset = 5;
                else HowManyWillReset = (byte)(FromPanel + HowManyPanel);
                if (CambiaClusterCanele) this._myCanale.Cluster = Cluster;
                string path_ccom;
                string address;
                Int32 porta;
                path_ccom = Application.StartupPath + @"\" + "conf.pccom";
                // The FTP host is the node's programmed Ethernet IP, turned into dotted text by
                // IPAddress.
                System.Net.IPAddress indirizzo = new System.Net.IPAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip);
                address = indirizzo.ToString();
                if(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port!=5004)
                    porta = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port);
                else
                    porta = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port);

                Janus.JanusFTP ftpClient = new Janus.JanusFTP(address);
                try
                {
                    // Logs in as root with the password stored in the node's auth block. That byte
                    // array is NUL-padded, so the string is cut at the first NUL: bytes
                    // 'a','b','c',0,0 give "abc".
                    ftpClient.janus_user = "root";
                    ftpClient.janus_pass = new string(encoding.GetChars(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass));
                    if(ftpClient.janus_pass.Contains<char>('\0'))
                                ftpClient.janus_pass = ftpClient.janus_pass.Substring(0,ftpClient.janus_pass.IndexOf('\0'));
                    // A negative result from open ends the whole read with false. An exception in
                    // this block is shown and logged, but the method still goes on to the
                    // downloads.
                    if (ftpClient.open(address) <0) return false;
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.ToString());
                    logger.Error(ex.Message);
                }
                // Each section is fetched by name from /etc/conf.pccom into a same-named file in
                // the startup folder. A negative result ends the read with false, and the same FTP
                // session is reused for every section in this fixed order.
                if (ftpClient.getfile(@"address_book", @"/etc/conf.pccom", Application.StartupPath + "\\address_book", 1) < 0)
                                {
                                    return false;
                                }
                path_ccom = Application.StartupPath + "\\address_book";
                long upload_index = 0;
                byte[] FileCCOM = new byte[upload_index];
                // The whole file is loaded with one Read sized from its length, so a zero-length
                // file gives an empty array. A missing file makes File.Open throw, which lands in
                // the outer catch.
                using (BinaryReader reader = new BinaryReader(File.Open(path_ccom, FileMode.Open)))
                {
                    upload_index = new FileInfo(path_ccom).Length;
                    FileCCOM = new byte[upload_index];
                    reader.Read(FileCCOM, 0, FileCCOM.Length);
                    reader.Close();
                }
                if (File.Exists(path_ccom))
                {
                    int headerlen = 0;
                    // The buffer holds 32 entries of 144 bytes (32 * 144 = 4608 = 4096 + 512).
                    // Copying the file into it pads a short download with zeros, while a file
                    // longer than 4608 bytes makes Array.Copy throw.
                    Byte[] FileCCOM_Temp = new byte[4096 + 512];
                    //ricostruisco il file
                    Array.Copy(FileCCOM, 0, FileCCOM_Temp, 0, FileCCOM.Length);
                    int Num_Pos_Rubrica = 0;
                    while (Num_Pos_Rubrica < 32)
                    {
                        try
                        {
                            // Entry n starts at n*144 with a one-byte address type. Only Mail, IP
                            // and auto_ip entries are decoded; any other type leaves that slot in
                            // _SP_RAM as it was.
                            byte Tipo = FileCCOM_Temp[headerlen];
                            if (Tipo == (Byte)AnchiseGeneral.AddressType.Mail ||
                                Tipo == (Byte)AnchiseGeneral.AddressType.IP ||
                                Tipo == (Byte)AnchiseGeneral.AddressType.auto_ip)
                            {
                                // After the type byte come 100 address bytes, 6 customer-code
                                // bytes, a 2-byte port, one encryption byte and a 32-byte key, 142
                                // bytes in all; the last two bytes of the 144 are not read. The
                                // address goes into Lan.AddressBook.Recipient, and the other
                                // fields go into DialerCompact.NumTel at the same index.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[Num_Pos_Rubrica].Tipo = FileCCOM_Temp[headerlen];
                                headerlen++;
                                for (int k = 0; k < 100; k++)
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.AddressBook.Recipient[Num_Pos_Rubrica].Address[k] = FileCCOM_Temp[k + headerlen];
                                }
                                headerlen += 100;
                                for (int k = 0; k < 6; k++)
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[Num_Pos_Rubrica].CodCliente[k] = FileCCOM_Temp[k + headerlen];
                                }
                                headerlen += 6;
                                // The port is low byte first. For entry 2, which starts at 288,
                                // the bytes at 395 and 396, say 0x94 and 0x11, give 0x11*256+0x94
                                // = 4500.
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[Num_Pos_Rubrica].Port = Convert.ToUInt16(FileCCOM_Temp[headerlen + 1] * 256 + FileCCOM_Temp[headerlen]);
                                headerlen += sizeof(System.UInt16);
                                _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[Num_Pos_Rubrica].Encryption = FileCCOM_Temp[headerlen];
                                headerlen++;
                                for (int k = 0; k < 32; k++)
                                {
                                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[Num_Pos_Rubrica].Key[k] = FileCCOM_Temp[k + headerlen];
                                }

                            }

                            // The offset is recomputed from the index instead of carried forward,
                            // so every entry starts on its 144-byte boundary whether or not it was
                            // decoded.
                            headerlen = (Num_Pos_Rubrica + 1) * 144;
                        }
                        catch (Exception ex)
                        {

                        }
                        // A failure inside one entry is swallowed and the loop moves to the next
                        // index, so all 32 slots are visited.
                        Num_Pos_Rubrica++;
                    }
                }
                else
                    return false;
                if (ftpClient.getfile(@"mail_parameters", @"/etc/conf.pccom", Application.StartupPath + "\\mail_parameters", 1) < 0)
                                {
                                    return false;
                                }
                path_ccom = Application.StartupPath + "\\mail_parameters";
                upload_index = 0;
                FileCCOM = new byte[upload_index];
                using (BinaryReader reader = new BinaryReader(File.Open(path_ccom, FileMode.Open)))
                {
                    upload_index = new FileInfo(path_ccom).Length;
                    FileCCOM = new byte[upload_index];
                    reader.Read(FileCCOM, 0, FileCCOM.Length);
                    reader.Close();
                }
                if (File.Exists(path_ccom))
                {
                    int headerlen = 0;
                    // mail_parameters is a 412-byte block: the SMTP port at 0-1, then the server
                    // (100 bytes), user (100), password (50), sender (100) and subject (50),
                    // ending at offset 402.
                    Byte[] FileCCOM_Temp = new byte[412];
                    //ricostruisco il file
                    Array.Copy(FileCCOM, 0, FileCCOM_Temp, 0, FileCCOM.Length);

                    // The port is low byte first: bytes 0x19,0x00 give 25.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.smtp_port = Convert.ToUInt16(FileCCOM_Temp[headerlen + 1] * 256 + FileCCOM_Temp[headerlen]);
                    headerlen += sizeof(System.UInt16);
                    for (int k = 0; k < 100; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.smtp[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 100;

                    for (int k = 0; k < 100; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.user[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 100;

                    for (int k = 0; k < 50; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.pass[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 50;

                    for (int k = 0; k < 100; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.sender[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 100;

                    for (int k = 0; k < 50; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.subject[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 50;

                    // The SSL mode and authentication mode are single bytes at 404 and 408, two
                    // and six past the end of the text fields; the bytes between them are not
                    // read.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.ssl = (AnchiseGeneral.T_SSL_Mode)FileCCOM_Temp[headerlen + 2];

                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.auth = (AnchiseGeneral.T_AutenticationMode)FileCCOM_Temp[headerlen + 6];


                }
                else
                    return false;
                if (ftpClient.getfile(@"mail_actions", @"/etc/conf.pccom", Application.StartupPath + "\\mail_actions", 1) < 0)
                                {
                                    return false;
                                }
                path_ccom = Application.StartupPath + "\\mail_actions";
                upload_index = 0;
                FileCCOM = new byte[upload_index];
                using (BinaryReader reader = new BinaryReader(File.Open(path_ccom, FileMode.Open)))
                {
                    upload_index = new FileInfo(path_ccom).Length;
                    FileCCOM = new byte[upload_index];
                    reader.Read(FileCCOM, 0, FileCCOM.Length);
                    reader.Close();
                }
                if (File.Exists(path_ccom))
                {

                    int headerlen = 0;
                    // mail_actions holds 100 action records of 28 bytes each, 2800 bytes in all.
                    Byte[] FileCCOM_Temp = new byte[2800];
                    //ricostruisco il file
                    Array.Copy(FileCCOM, 0, FileCCOM_Temp, 0, FileCCOM.Length);
                    for (int i = 0; i < 100; i++)
                    {
                        // Record i starts at i*28. It holds a 4-byte mask at 0-3, from/to zone as
                        // 16-bit values at 4-7, and single bytes for event, point, block, cluster,
                        // panel, camera, two presets, attach and body index at 8-19. A 4-byte
                        // event code follows at 20-23 and flags at 24; bytes 25-27 are skipped.
                        // For i = 3 the mask comes from bytes 84-87, with byte 87 the most
                        // significant.
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].MaskIP = Convert.ToUInt32(((FileCCOM_Temp[3 + i * 28] * 256u + FileCCOM_Temp[2 + i * 28]) * 256u + FileCCOM_Temp[1 + i * 28]) * 256u + FileCCOM_Temp[i * 28]);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.FromZone = Convert.ToUInt16(FileCCOM_Temp[5 + i * 28] * 256 + FileCCOM_Temp[4 + i * 28]);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.ToZone = Convert.ToUInt16(FileCCOM_Temp[7 + i * 28] * 256 + FileCCOM_Temp[6 + i * 28]);
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.FromEvent = FileCCOM_Temp[8 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.ToEvent = FileCCOM_Temp[9 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.FromPoint = FileCCOM_Temp[10 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.ToPoint = FileCCOM_Temp[11 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.Block = FileCCOM_Temp[12 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.Cluster = FileCCOM_Temp[13 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.Panel = FileCCOM_Temp[14 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].Camera.camera = FileCCOM_Temp[15 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].Camera.preset1 = FileCCOM_Temp[16 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].Camera.preset2 = FileCCOM_Temp[17 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].Attach = FileCCOM_Temp[18 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyIdx = FileCCOM_Temp[19 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.CodiceEvento[0] = FileCCOM_Temp[20 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.CodiceEvento[1] = FileCCOM_Temp[21 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.CodiceEvento[2] = FileCCOM_Temp[22 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.CodiceEvento[3] = FileCCOM_Temp[23 + i * 28];
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.Flags = FileCCOM_Temp[24 + i * 28];
                    }

                }
                else
                    return false;
                if (ftpClient.getfile(@"ddns_parameter", @"/etc/conf.pccom", Application.StartupPath + "\\ddns_parameter", 1) < 0)
                                {
                                    return false;
                                }
                path_ccom = Application.StartupPath + "\\ddns_parameter";
                upload_index = 0;
                FileCCOM = new byte[upload_index];
                using (BinaryReader reader = new BinaryReader(File.Open(path_ccom, FileMode.Open)))
                {
                    upload_index = new FileInfo(path_ccom).Length;
                    FileCCOM = new byte[upload_index];
                    reader.Read(FileCCOM, 0, FileCCOM.Length);
                    reader.Close();
                }
                if (File.Exists(path_ccom))
                {
                    int headerlen = 0;
                    // ddns_parameter holds the refresh value at 0-3, then the domain (100 bytes,
                    // 4-103), user (50, 104-153) and password (50, 154-203).
                    Byte[] FileCCOM_Temp = new byte[208];
                    //ricostruisco il file
                    Array.Copy(FileCCOM, 0, FileCCOM_Temp, 0, FileCCOM.Length);

                    // The refresh value is low byte first: bytes 0x3C,0,0,0 give 60.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.refresh = Convert.ToUInt32(((FileCCOM_Temp[3] * 256u + FileCCOM_Temp[2]) * 256u + FileCCOM_Temp[1]) * 256u + FileCCOM_Temp[0]);
                    headerlen += sizeof(System.UInt32);
                    for (int k = 0; k < 100; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.domain[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 100;

                    for (int k = 0; k < 50; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.user[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 50;

                    for (int k = 0; k < 50; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.pass[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 50;

                    // The protocol byte is read at 206, two past the end of the password; byte 207
                    // is not read.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.proto = (AnchiseGeneral.ddns_proto_t)FileCCOM_Temp[headerlen + 2];

                    headerlen++;



                }
                else
                    return false;
                if (ftpClient.getfile(@"ntpclient_parameter", @"/etc/conf.pccom", Application.StartupPath + "\\ntpclient_parameter", 1) < 0)
                                {
                                    return false;
                                }
                path_ccom = Application.StartupPath + "\\ntpclient_parameter";
                upload_index = 0;
                FileCCOM = new byte[upload_index];
                using (BinaryReader reader = new BinaryReader(File.Open(path_ccom, FileMode.Open)))
                {
                    upload_index = new FileInfo(path_ccom).Length;
                    FileCCOM = new byte[upload_index];
                    reader.Read(FileCCOM, 0, FileCCOM.Length);
                    reader.Close();
                }
                if (File.Exists(path_ccom))
                {
                    int headerlen = 0;
                    // ntpclient_parameter is a 4-byte refresh value, low byte first, followed by a
                    // 100-byte server name: 104 bytes in all.
                    Byte[] FileCCOM_Temp = new byte[104];
                    //ricostruisco il file
                    Array.Copy(FileCCOM, 0, FileCCOM_Temp, 0, FileCCOM.Length);

                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ntp.refresh = Convert.ToUInt32(((FileCCOM_Temp[headerlen + 3] * 256u + FileCCOM_Temp[headerlen + 2]) * 256u + FileCCOM_Temp[headerlen + 1]) * 256u + FileCCOM_Temp[headerlen]);
                    headerlen += sizeof(System.UInt32);
                    for (int k = 0; k < 100; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ntp.server[k] = FileCCOM_Temp[k + headerlen];
                    }




                }
                else
                    return false;
                if (ftpClient.getfile(@"netconfig_parameter", @"/etc/conf.pccom", Application.StartupPath + "\\netconfig_parameter", 1) < 0)
                                {
                                    return false;
                                }
                path_ccom = Application.StartupPath + "\\netconfig_parameter";
                upload_index = 0;
                FileCCOM = new byte[upload_index];
                using (BinaryReader reader = new BinaryReader(File.Open(path_ccom, FileMode.Open)))
                {
                    upload_index = new FileInfo(path_ccom).Length;
                    FileCCOM = new byte[upload_index];
                    reader.Read(FileCCOM, 0, FileCCOM.Length);
                    reader.Close();
                }
                if (File.Exists(path_ccom))
                {
                    int headerlen = 0;
                    // netconfig_parameter is an 11-byte block, offsets 0-10.
                    Byte[] FileCCOM_Temp = new byte[11];
                    //ricostruisco il file
                    Array.Copy(FileCCOM, 0, FileCCOM_Temp, 0, FileCCOM.Length);

                    // Unlike every other field here, the SSL port takes its first byte as the high
                    // byte: 0x01,0xBB gives 443. The MAC follows at 2-7, then one byte each for
                    // TBD, Regulator and Flags at 8-10.
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ssl_port = Convert.ToUInt16(FileCCOM_Temp[headerlen] * 256 + FileCCOM_Temp[headerlen + 1]);
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[0] = FileCCOM_Temp[headerlen + 2];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[1] = FileCCOM_Temp[headerlen + 3];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[2] = FileCCOM_Temp[headerlen + 4];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[3] = FileCCOM_Temp[headerlen + 5];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[4] = FileCCOM_Temp[headerlen + 6];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[5] = FileCCOM_Temp[headerlen + 7];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.TBD = FileCCOM_Temp[headerlen + 8];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Regulator = FileCCOM_Temp[headerlen + 9];
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Flags = FileCCOM_Temp[headerlen + 10];
                    headerlen += 10;




                }
                else
                    return false;
                if (ftpClient.getfile(@"authentication", @"/etc/conf.pccom", Application.StartupPath + "\\authentication", 1) < 0)
                                {
                                    return false;
                                }
                path_ccom = Application.StartupPath + "\\authentication";
                upload_index = 0;
                FileCCOM = new byte[upload_index];
                using (BinaryReader reader = new BinaryReader(File.Open(path_ccom, FileMode.Open)))
                {
                    upload_index = new FileInfo(path_ccom).Length;
                    FileCCOM = new byte[upload_index];
                    reader.Read(FileCCOM, 0, FileCCOM.Length);
                    reader.Close();
                }
                if (File.Exists(path_ccom))
                {
                    int headerlen = 0;
                    // authentication holds a 50-byte user and a 50-byte password. The password
                    // read here replaces the one used above to log in, so the next login uses the
                    // value the device reports.
                    Byte[] FileCCOM_Temp = new byte[100];
                    //ricostruisco il file
                    Array.Copy(FileCCOM, 0, FileCCOM_Temp, 0, FileCCOM.Length);

                    for (int k = 0; k < 50; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.user[k] = FileCCOM_Temp[k + headerlen];
                    }
                    headerlen += 50;

                    for (int k = 0; k < 50; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass[k] = FileCCOM_Temp[k + headerlen];
                    }




                }
                else
                    return false;
                if (ftpClient.getfile(@"timezone", @"/etc/conf.pccom", Application.StartupPath + "\\timezone", 1) < 0)
                                {
                                    return false;
                                }
                path_ccom = Application.StartupPath + "\\timezone";
                upload_index = 0;
                FileCCOM = new byte[upload_index];
                using (BinaryReader reader = new BinaryReader(File.Open(path_ccom, FileMode.Open)))
                {
                    upload_index = new FileInfo(path_ccom).Length;
                    FileCCOM = new byte[upload_index];
                    reader.Read(FileCCOM, 0, FileCCOM.Length);
                    reader.Close();
                }
                if (File.Exists(path_ccom))
                {
                    int headerlen = 0;
                    // timezone is a 100-byte block copied into Lan.TimeZone unchanged.
                    Byte[] FileCCOM_Temp = new byte[100];
                    //ricostruisco il file
                    Array.Copy(FileCCOM, 0, FileCCOM_Temp, 0, FileCCOM.Length);

                    for (int k = 0; k < 100; k++)
                    {
                        _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.TimeZone[k] = FileCCOM_Temp[k + headerlen];
                    }





                }
                else
                    return false;
                // The node's programmed Ethernet IP and port are copied into LanConfig, so the LAN
                // data matches the address this read connected to.
                _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.ip;
                    _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port = _SP_RAM.LanCluster[Cluster].Nodo[Panel].CCCom.ComServices.EthernetPrg.com_port;

                // Corretta is only ever set to true, so reaching this line means every section was
                // read.
                return Corretta;
            }
            catch (Exception Err)
            {
                // Any failure not handled above, such as a missing or oversized download file,
                // shows the exception message and reports false.
                MessageBox.Show(Err.Message);
                return false;
            }
    }

        /// <summary>
        /// Publishes or removes the panel's maps (type 0) or ONVIF camera list (type 1) on the
        /// cloud account named by ID_Panel, ClientID and Token. A result of 1 from MyCloud_FTP
        /// means failure and gives false; any other result, and any other type value, gives true.
        /// With Elimina set, an empty path and a count of 0 are sent.
        /// </summary>
        public bool ScriviCCOM_MAP_CAM_CLOUD(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, bool Elimina, byte Cluster, byte Panel, int type)
        {
            bool ritorno = true;
            bool fExistMap = false;
            // count is the number of XML files sent: it becomes 1 once map.xml or onvif.xml is in
            // place; images are not counted.
            int count = 0;
            MyCloud_FTP myFTP = new MyCloud_FTP();
            if (type == 0)
            {  // eventuali immagini
                if (Elimina)
                {
                    if (myFTP.SetDeviceMaps(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "", count) == 1)
                        ritorno = false;
                    else
                        ritorno = true;
                }
                else
                {
                    // Any old archive is deleted and an empty MyArchive.zip is saved first,
                    // because the later steps open it by path and append to it. A failure while
                    // saving is swallowed.
                    AnchiseGeneral.File2Zip[] Files = new AnchiseGeneral.File2Zip[1];
                    if (File.Exists(Application.StartupPath + "\\" + "MyArchive.zip"))
                        File.Delete(Application.StartupPath + "\\" + "MyArchive.zip");
                    try
                    {
                        using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
                        {
                            zip.Save(Application.StartupPath + "\\MyArchive.zip");
                        }
                        
                    }
                    catch (Exception ex)
                    {
                    }
                        // Map icons are copied locally before map.xml is built from the node's map
                        // data. A null document means nothing is zipped and nothing is uploaded.
                        trasferisciIconeMapLOCALE(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.Maps);
                        System.Xml.Linq.XDocument Lan_Map = CreaFileLanMap(ref _SP_RAM, Cluster, Panel);
                        if (Lan_Map != null)
                        {
                            Lan_Map.Save(Application.StartupPath + "\\" + "map.xml");
                            CreaCartellaMappeConIMG(ref _SP_RAM, Cluster, Panel);
                            if (System.IO.File.Exists(Application.StartupPath + "\\" + "map.xml"))
                            {
                                // map.xml goes to the archive root with an empty relative path. A
                                // zip error here is swallowed and leaves fExistMap and count
                                // unchanged.
                                Files[0].NomeFile = Application.StartupPath + "\\" + "map.xml";
                                Files[0].RelPath = @"";
                                try
                                {
                                    using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                                    {
                                        zip.AddFile(Files[0].NomeFile, @"");
                                        zip.Save();
                                    }
                                    fExistMap = true;
                                    count++;
                                }
                                catch (Exception ex)
                                {
                                }

                                //Adesso devo caricare eventulmente le foto da zippare
                                List<string> ElencoFile = ElencoImage(ref _SP_RAM, Cluster, Panel);
                                // The images named by ElencoImage are taken from the map folder
                                // and added to the archive root one at a time, reopening and
                                // saving the zip for each. Exceptions in this loop are not caught
                                // in this method and reach the caller.
                                if(ElencoFile != null)
                                {
                                    foreach (string elenco in ElencoFile)
                                    {
                                        using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Application.StartupPath + "\\MyArchive.zip"))
                                        {
                                            zip.AddFile(Application.StartupPath + @"\map\" + elenco, Files[0].RelPath);
                                            zip.Save();
                                        }
                                        fExistMap = true;
                                    }

                                }

                            }
                        }
                    // Only an archive that received at least one file is uploaded; otherwise
                    // ritorno stays true and no cloud call is made.
                    if (fExistMap)
                    {
                        if (myFTP.SetDeviceMaps(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, Application.StartupPath + "\\" + "MyArchive.zip", count) == 1)
                            ritorno = false;
                        else
                            ritorno = true;
                    }
                }

            }
            else
            if (type == 1)
            {  // Telecamere ONVIF
                if (Elimina)
                {
                    // Removing the ONVIF list sends an empty path with a count of 0.
                    if (myFTP.SetDeviceOnvif(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, "", count) == 1)
                        ritorno = false;
                    else
                        ritorno = true;
                }

                else
                {
                    // CreaFileOnvif writes onvif.xml, and the file is uploaded only if it exists
                    // afterwards.
                    CreaFileOnvif(_SP_RAM, Application.StartupPath + "\\" + "onvif.xml", Cluster, Panel);
                    if (System.IO.File.Exists(Application.StartupPath + "\\" + "onvif.xml"))
                    {
                        fExistMap = true;
                        count++;
                    }
                    if (fExistMap)
                    {
                        if (myFTP.SetDeviceOnvif(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, Application.StartupPath + "\\" + "onvif.xml", count) == 1)
                            ritorno = false;
                        else
                            ritorno = true;
                    }
                }
            }
            return ritorno;

        }

        /// <summary>
        /// Downloads the maps (type 0) or the ONVIF list (type 1) from the cloud into the startup
        /// folder and loads them into the node record. A non-zero result from the Get call, or any
        /// exception, returns false. Any other type value returns true without doing anything.
        /// </summary>
        public bool LeggiCCOM_MAP_CAM_CLOUD(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel, int type)
        {
            bool ritorno = true;
            bool fExistMap = false;
            bool fDeleteFile = false;
            bool fExistArchive = false;
            bool fExistFile = false;
            Match match;

            try
            {
                MyCloud_FTP myFTP = new MyCloud_FTP();
                if (type == 0)
                {  // eventuali immagini
                    // A result of 0 from GetDeviceMaps means the download succeeded.
                    if (myFTP.GetDeviceMaps(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, Application.StartupPath) == 0)
                    {
                        // map.xml is removed after the download, so any copy found below can only
                        // come from the MyArchive folder, whose files are then copied over the
                        // startup folder.
                        if (System.IO.File.Exists(Application.StartupPath + "\\" + "map.xml"))
                            File.Delete(Application.StartupPath + "\\" + "map.xml");
                        DirectoryInfo myFolder = new DirectoryInfo(Application.StartupPath + "\\" + "MyArchive");
                        if (System.IO.Directory.Exists(Application.StartupPath + "\\" + "MyArchive"))
                        {
                            foreach (FileInfo f in myFolder.GetFiles())
                            {
                                f.CopyTo(Application.StartupPath + @"\" + f.Name, true);
                            }
                            if (System.IO.File.Exists(Application.StartupPath + "\\" + "map.xml"))
                                fExistMap = true;
                            // When the archive held a map, all its files are copied again into the
                            // map folder, which is created if missing.
                            if (fExistMap)
                            {
                                myFolder = new DirectoryInfo(Application.StartupPath + "\\" + "MyArchive");
                                if (!Directory.Exists(Application.StartupPath + "\\" + "map"))
                                    System.IO.Directory.CreateDirectory(Application.StartupPath + "\\" + "map");
                                foreach (FileInfo f in myFolder.GetFiles())
                                {
                                    f.CopyTo(Application.StartupPath + @"\map\" + f.Name, true);
                                }

                            }

                            // The map is then loaded from xml_file_path if that file exists. If
                            // the MyArchive folder is absent, nothing is loaded and the method
                            // still returns true.
                            if (System.IO.File.Exists(xml_file_path))
                                CaricaFileLanMap(ref _SP_RAM, xml_file_path, Cluster, Panel);
                        }

                    }
                    else
                        ritorno = false;

                }
                else
                if (type == 1)
                {  // Telecamere ONVIF
                    // onvif.xml is deleted before the download, so a file left from an earlier run
                    // cannot be loaded as the new list.
                    if (System.IO.File.Exists(Application.StartupPath + "\\" + "onvif.xml"))
                        File.Delete(Application.StartupPath + "\\" + "onvif.xml");
                    if (myFTP.GetDeviceOnvif(AnchiseGeneral.Url_Direct_Cloud(), _SP_RAM.ID_Panel, _SP_RAM.ClientID, _SP_RAM.Token, Application.StartupPath) == 0)
                    {
                        ritorno = true;
                        // With a downloaded onvif.xml the cameras are loaded from it; without one,
                        // the node's ONVIF camera info is cleared.
                        if (File.Exists(Application.StartupPath + "\\" + "onvif.xml"))
                            CaricaFileONVIF(ref _SP_RAM, Application.StartupPath + "\\" + "onvif.xml", _DatiGlobali, Cluster, Panel);
                        else
                            PulisciInfoOnvif(_SP_RAM.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif);
                    }
                    else
                        ritorno = false;

                }
            }
            catch
            {
                // Every exception, including file-copy and folder errors, becomes false.
                ritorno = false;
            }
    
    

            
            return ritorno;
        }


    }
}
