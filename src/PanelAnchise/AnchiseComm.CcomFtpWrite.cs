/*
 * Copies a panel's LAN, mail, DDNS, NTP, authentication, timezone and cloud settings out of the
 * in-memory RAM model into fixed-layout binary files in the application folder, then sends each
 * file to the panel over FTP. ScriviCComFtp builds every file in turn by copying bytes from
 * LanCluster[Cluster].Nodo[Panel] to set offsets. It then picks the panel address from the LAN
 * configuration, opens one FTP session and sends the files in a fixed order. The first failed send
 * closes the session and returns false. The shared channel's Panel, and optionally its Cluster,
 * are set before any file is built.
 */
using Janus;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        #region ***** FTP Gestione *****

        /// <summary>
        /// Returns false when the channel is a cloud link, when the FTP open reports failure, when
        /// any send fails, or when an exception reaches the outer handler. Otherwise it returns
        /// true.
        /// </summary>
        private bool ScriviCComFtp(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel,
            byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway)
        {
            try
            {
                bool Return = true;
                // Cloud channels are refused before any file is touched. The message text is
                // looked up by number in the global string table.
                if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud)
                {
                    System.Windows.MessageBox.Show(StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 102, true), "",
                                                  System.Windows.MessageBoxButton.OK,
                                                  System.Windows.MessageBoxImage.Hand);
                    return false;
                }

                bool FromCentrale;
                if (HowManyPanel == 0) { FromCentrale = false; } else { FromCentrale = true; }
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);

                byte packet = new byte();
                packet = 44;
                byte[] write_buffer = new byte[packet];
                System.Text.ASCIIEncoding Encoder = new System.Text.ASCIIEncoding();

                byte ToPanel = 0;

                // _myCanale is shared channel state, so these assignments stay in effect after the
                // method returns. On the gateway path, the panel address comes from the node's
                // Hornet address; otherwise the panel is addressed as 0.
                if (DaHornetGateway) //Il pacchetto arriva dal Gateway
                {
                    _myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
                }
                else
                {
                    _myCanale.Panel = 0;
                    FromPanel = 0;
                }

                if (HowManyPanel == 255) ToPanel = 5;
                else ToPanel = (byte)(FromPanel + HowManyPanel);
                // The channel's cluster changes only when the caller asks for it; otherwise it
                // keeps its previous value.
                if (CambiaClusterCanele) _myCanale.Cluster = Cluster;

                // Every staging file has a fixed name in the application folder. Each is deleted
                // and recreated on every call, and is left there after the method returns, whether
                // or not sending succeeded.
                string pathFile = Application.StartupPath + "\\address_book";
                if (File.Exists(pathFile))
                    File.Delete(pathFile);
                int llength = 0;

                // FileMode.Create starts the file empty, and each array is written in a single
                // call, so every file is exactly as long as its array.
                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathFile, FileMode.Create)))
                {
                    // 32 recipients of 144 bytes = 4608. Each record holds Tipo at 0, Address at
                    // 1–100, CodCliente at 101–106, the port at 107–108, Encryption at 109 and Key
                    // at 110–141. Bytes 142–143 stay zero.
                    byte[] txt_AddressBook = new byte[32*144];
                    for (int i = 0; i < 32; i++)
                    {
                        txt_AddressBook[llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[i].Tipo;
                        llength++;

                        for (int x = 0; x < 100; x++)
                        {
                            txt_AddressBook[x + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.AddressBook.Recipient[i].Address[x];
                        }
                        llength += 100;

                        for (int x = 0; x < 6; x++)
                        {
                            txt_AddressBook[x + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[i].CodCliente[x];
                        }
                        llength += 6;

                        // Ports are stored low byte first. For example, 8080 is 0x1F90 and is
                        // written as 0x90, then 0x1F.
                        txt_AddressBook[llength] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[i].Port % 256);
                        txt_AddressBook[llength+1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[i].Port / 256);
                        llength += 2;

                        txt_AddressBook[llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[i].Encryption;
                        llength++;

                        for (int x = 0; x < 32; x++)
                        {
                            txt_AddressBook[x + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[i].Key[x];
                        }

                        // llength is not advanced past the key. It is reset to the next 144-byte
                        // boundary instead, so record i always starts at 144 × i.
                        llength = 144 * (i + 1);
                    }
                    _writer.Write(txt_AddressBook, 0, txt_AddressBook.Length);
                    _writer.Close();
                }

                string pathmail_parameters = Application.StartupPath + "\\mail_parameters";
                if (File.Exists(pathmail_parameters))
                    File.Delete(pathmail_parameters);

                llength = 0;

                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathmail_parameters, FileMode.Create)))
                {
                    llength = 0;
                    // 412 bytes: the SMTP port at 0–1, smtp at 2–101, user at 102–201, pass at
                    // 202–251, sender at 252–351 and subject at 352–401.
                    byte[] txt_mailparameters = new byte[412];
                    txt_mailparameters[llength] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.smtp_port % 256);
                    txt_mailparameters[llength+1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.smtp_port / 256);
                    llength += 2;

                    // Each text field is copied byte for byte at its full fixed width, padding
                    // included, with no terminator added.
                    for (int i = 0; i < 100; i++)
                    {
                        txt_mailparameters[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.smtp[i];
                    }

                    llength += 100;

                    for (int i = 0; i < 100; i++)
                    {
                        txt_mailparameters[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.user[i];
                    }

                    llength += 100;

                    for (int i = 0; i < 50; i++)
                    {
                        txt_mailparameters[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.pass[i];
                    }

                    llength += 50;

                    for (int i = 0; i < 100; i++)
                    {
                        txt_mailparameters[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.sender[i];
                    }

                    llength += 100;

                    for (int i = 0; i < 50; i++)
                    {
                        txt_mailparameters[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.subject[i];
                    }

                    llength += 50;

                    // After the text fields llength is 402, so ssl lands at 404 and auth at 408.
                    // Bytes 402–403, 405–407 and 409–411 stay zero.
                    txt_mailparameters[llength + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.ssl);
                    txt_mailparameters[llength + 6] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.email.auth);

                    _writer.Write(txt_mailparameters, 0, txt_mailparameters.Length);
                    _writer.Close();
                }

                string pathfile_actions = Application.StartupPath + "\\mail_actions";
                if (File.Exists(pathfile_actions))
                    File.Delete(pathfile_actions);

                llength = 0;

                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathfile_actions, FileMode.Create)))
                {
                    llength = 0;
                    // 100 actions of 28 bytes each, so action i starts at 28 × i. Bytes 0–24 of
                    // each record are filled; bytes 25–27 stay zero.
                    byte[] txt_mailactions = new byte[2800];
                    for (int i = 0; i < 100; i++)
                    {
                        // MaskIP is split low byte first. For example, 0x12345678 is written as
                        // 0x78, 0x56, 0x34, 0x12.
                        txt_mailactions[    0 + i*28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].MaskIP % 256);
                        txt_mailactions[    1 + i*28] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].MaskIP >> 8) % 256);
                        txt_mailactions[    2 + i*28] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].MaskIP >> 16) % 256);
                        txt_mailactions[    3 + i*28] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].MaskIP >> 24) % 256);

                        // The zone bounds are 16-bit and low byte first: FromZone at 4–5 and
                        // ToZone at 6–7 of the record.
                        txt_mailactions[    4 + i*28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.FromZone % 256);
                        txt_mailactions[    5 + i*28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.FromZone / 256);

                        txt_mailactions[    6 + i*28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.ToZone % 256);
                        txt_mailactions[    7 + i*28] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.ToZone / 256);

                        txt_mailactions[    8 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.FromEvent;
                        txt_mailactions[    9 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.ToEvent;
                        txt_mailactions[   10 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.FromPoint;
                        txt_mailactions[   11 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.ToPoint;
                        txt_mailactions[   12 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.Block;
                        txt_mailactions[   13 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.Cluster;
                        txt_mailactions[   14 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.Panel;
                        txt_mailactions[   15 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].Camera.camera;
                        txt_mailactions[   16 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].Camera.preset1;
                        txt_mailactions[   17 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].Camera.preset2;
                        txt_mailactions[   18 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].Attach;
                        txt_mailactions[   19 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyIdx;
                        // The four event-code bytes fill 20–23 of the record, and Flags at 24 is
                        // the last filled byte.
                        txt_mailactions[   20 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.CodiceEvento[0];
                        txt_mailactions[   21 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.CodiceEvento[1];
                        txt_mailactions[   22 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.CodiceEvento[2];
                        txt_mailactions[   23 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.CodiceEvento[3];
                        txt_mailactions[   24 + i*28] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[i].BodyAction.Flags;
                    }
                    _writer.Write(txt_mailactions, 0, txt_mailactions.Length);
                    _writer.Close();
                }

                string pathfile_ddnsparameter = Application.StartupPath + "\\ddns_parameter";

                if (File.Exists(pathfile_ddnsparameter))
                    File.Delete(pathfile_ddnsparameter);

                llength = 0;

                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathfile_ddnsparameter, FileMode.Create)))
                {
                    // 208 bytes: the refresh value at 0–3, domain at 4–103, user at 104–153 and
                    // pass at 154–203.
                    byte[] txt_ddnsparameter = new byte[208];
                    llength = 0;
                    // refresh is written as four bytes, low byte first, in the same way as MaskIP.
                    txt_ddnsparameter[0] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.refresh % 256);
                    txt_ddnsparameter[1] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.refresh >> 8) % 256);
                    txt_ddnsparameter[2] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.refresh >> 16) % 256);
                    txt_ddnsparameter[3] = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.refresh >> 24) % 256);

                    llength += 4;

                    for (int i = 0; i < 100; i++)
                    {
                        txt_ddnsparameter[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.domain[i];
                    }

                    llength += 100;

                    for (int i = 0; i < 50; i++)
                    {
                        txt_ddnsparameter[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.user[i];
                    }

                    llength += 50;

                    for (int i = 0; i < 50; i++)
                    {
                        txt_ddnsparameter[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.pass[i];
                    }

                    llength += 50;

                    // llength is 204 here, so proto goes to byte 206. Bytes 204, 205 and 207 stay
                    // zero.
                    txt_ddnsparameter[llength + 2] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ddns.proto);

                    llength += 1;

                    _writer.Write(txt_ddnsparameter, 0, txt_ddnsparameter.Length);
                    _writer.Close();
                }

                string pathfile_ntpclientparameter = Application.StartupPath + "\\ntpclient_parameter";
                if (File.Exists(pathfile_ntpclientparameter))
                    File.Delete(pathfile_ntpclientparameter);

                llength = 0;

                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathfile_ntpclientparameter, FileMode.Create)))
                {
                    // 104 bytes: a 32-bit refresh, low byte first, at 0–3, and the 100-byte server
                    // name at 4–103.
                    byte[] txt_ntpclientparameter = new byte[104];
                    llength = 0;
                    txt_ntpclientparameter[llength]         = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ntp.refresh % 256);
                    txt_ntpclientparameter[llength + 1]     = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ntp.refresh >> 8) % 256);
                    txt_ntpclientparameter[llength + 2]     = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ntp.refresh >> 16) % 256);
                    txt_ntpclientparameter[llength + 3]     = (byte)((_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ntp.refresh >> 24) % 256);
                    llength += 4;

                    for (int i = 0; i < 100; i++)
                    {
                        txt_ntpclientparameter[i+ llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.ntp.server[i];
                    }

                    _writer.Write(txt_ntpclientparameter, 0, txt_ntpclientparameter.Length);
                    _writer.Close();
                }

                string pathfile_netconfigparameter = Application.StartupPath + "\\netconfig_parameter";
                if (File.Exists(pathfile_netconfigparameter))
                    File.Delete(pathfile_netconfigparameter);

                llength = 0;

                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathfile_netconfigparameter, FileMode.Create)))
                {
                    // 11 bytes: ssl_port, low byte first, at 0–1; the six MAC bytes at 2–7; then
                    // TBD, Regulator and Flags at 8–10.
                    byte[] txt_netconfigparameter = new byte[11];
                    llength = 0;

                    txt_netconfigparameter[llength] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ssl_port % 256);
                    txt_netconfigparameter[llength + 1] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ssl_port / 256);
                    txt_netconfigparameter[llength + 2] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[0];
                    txt_netconfigparameter[llength + 3] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[1];
                    txt_netconfigparameter[llength + 4] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[2];
                    txt_netconfigparameter[llength + 5] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[3];
                    txt_netconfigparameter[llength + 6] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[4];
                    txt_netconfigparameter[llength + 7] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.MAC[5];
                    txt_netconfigparameter[llength + 8] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.TBD;
                    txt_netconfigparameter[llength + 9] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Regulator;
                    txt_netconfigparameter[llength + 10] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Flags;
                    llength += 10;

                    _writer.Write(txt_netconfigparameter, 0, txt_netconfigparameter.Length);
                    _writer.Close();
                }

                string pathfile_autentication = Application.StartupPath + "\\authentication";
                if (File.Exists(pathfile_autentication))
                    File.Delete(pathfile_autentication);

                llength = 0;

                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathfile_autentication, FileMode.Create)))
                {
                    // 100 bytes: the 50-byte user at 0–49 and the 50-byte pass at 50–99. The same
                    // pass bytes are used below to build the FTP password.
                    byte[] txt_autentication = new byte[100];
                    for (int i = 0; i < 50; i++)
                    {
                        txt_autentication[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.user[i];
                    }

                    llength += 50;

                    for (int i = 0; i < 50; i++)
                    {
                        txt_autentication[i + llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass[i];
                    }
                    llength = 0;

                    _writer.Write(txt_autentication, 0, txt_autentication.Length);
                    _writer.Close();
                }

                string pathfile_timezone = Application.StartupPath + "\\timezone";
                if (File.Exists(pathfile_timezone))
                    File.Delete(pathfile_timezone);

                llength = 0;

                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathfile_timezone, FileMode.Create)))
                {
                    // The 100 TimeZone bytes are copied unchanged.
                    byte[] txt_timezone = new byte[100];
                    for (int i = 0; i < 100; i++)
                    {
                        txt_timezone[i+llength] = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.TimeZone[i];
                    }

                    _writer.Write(txt_timezone, 0, txt_timezone.Length);
                    _writer.Close();
                }


                string pathfile_cloudprginfo = Application.StartupPath + "\\cloudprginfo";
                if (File.Exists(pathfile_cloudprginfo))
                    File.Delete(pathfile_cloudprginfo);

                llength = 0;

                using (BinaryWriter _writer = new BinaryWriter(File.Open(pathfile_cloudprginfo, FileMode.Create)))
                {
                    // Any failure inside this block is not reported. The file then stays as
                    // created, possibly empty, and is still sent below because it exists.
                    try
                    {
                        // 60 bytes, of which only 52–57 are filled: the IP at 52–55 and the port,
                        // low byte first, at 56–57. Both come from NetworkPrg[Panel], not from
                        // Nodo.
                        byte[] txt_cloudprginfoparameter = new byte[60];

                        // BitConverter.GetBytes follows the machine's byte order. On a
                        // little-endian machine, the lowest byte of MyIP goes to byte 52.
                        byte[] iptbs = BitConverter.GetBytes(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyIP);

                        txt_cloudprginfoparameter[0 + 52] = iptbs[0];
                        txt_cloudprginfoparameter[1 + 52] = iptbs[1];
                        txt_cloudprginfoparameter[2 + 52] = iptbs[2];
                        txt_cloudprginfoparameter[3 + 52] = iptbs[3];

                        txt_cloudprginfoparameter[4 + 52] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyPort % 256);
                        txt_cloudprginfoparameter[4 + 53] = Convert.ToByte(_SP_RAM.LanCluster[Cluster].NetworkPrg[Panel].MyPort / 256);


                        _writer.Write(txt_cloudprginfoparameter, 0, txt_cloudprginfoparameter.Length);
                        _writer.Close();
                    }
                    catch (Exception)
                    {
                    }
                }

                System.Net.IPAddress address;
                // IPAddress(long) takes the first dotted octet from the lowest byte. For example,
                // 0x0A01A8C0 becomes 192.168.1.10.
                address = new System.Net.IPAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);

                // When Old_ip is nonzero and differs from ip, the connection goes to Old_ip;
                // otherwise it goes to ip.
                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip != 0)
                {
                    if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip != _SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip)
                        address = new System.Net.IPAddress(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip);
                }
                string stringIP = address.ToString();
                int tmpportVar;

                if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port != 5004)
                    tmpportVar = Convert.ToInt32(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port);
                else
                    tmpportVar = 5004;



                // The FTP client is created and later opened with the same address string.
                Janus.JanusFTP _ftp = new Janus.JanusFTP(stringIP);

                try
                {
                    _ftp.janus_user = "root";
                    // The password is the auth.pass bytes decoded as ASCII and cut at the first
                    // NUL, so the bytes for abc followed by zeros give abc. A password with no NUL
                    // keeps all its characters.
                    _ftp.janus_pass = new string(Encoder.GetChars(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass));
                    if (_ftp.janus_pass.Contains('\0'))
                        _ftp.janus_pass = _ftp.janus_pass.Substring(0, _ftp.janus_pass.IndexOf('\0'));

                    // A negative result from open ends the method with false before any file is
                    // sent.
                    int abc = _ftp.open(stringIP);
                    if (abc < 0)//è andata male
                        return false;
                }
                catch (Exception Ecc)
                {
                    // An exception from setup or open is shown to the user and does not end the
                    // method; the sends below still run.
                    System.Windows.Forms.MessageBox.Show(Ecc.ToString());
                }
                // Files are sent one at a time in a fixed order, each with the same remote
                // directory string and mode 1. The first negative result closes the session and
                // returns false, so the later files are not sent.
                if (File.Exists(pathFile))
                {
                    if (_ftp.sendfile(pathFile, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                if (File.Exists(pathmail_parameters))
                {
                    if (_ftp.sendfile(pathmail_parameters, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                if (File.Exists(pathfile_actions))
                {
                    if (_ftp.sendfile(pathfile_actions, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                if (File.Exists(pathfile_ddnsparameter))
                {
                    if (_ftp.sendfile(pathfile_ddnsparameter, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                if (File.Exists(pathfile_ntpclientparameter))
                {
                    if (_ftp.sendfile(pathfile_ntpclientparameter, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                if (File.Exists(pathfile_netconfigparameter))
                {
                    if (_ftp.sendfile(pathfile_netconfigparameter, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                if (File.Exists(pathfile_autentication))
                {
                    if (_ftp.sendfile(pathfile_autentication, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                if (File.Exists(pathfile_timezone))
                {
                    if (_ftp.sendfile(pathfile_timezone, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                if (File.Exists(pathfile_cloudprginfo))
                {
                    if (_ftp.sendfile(pathfile_cloudprginfo, "/etc/conf.pccom", 1) < 0)
                    {
                        _ftp.close();
                        return false;
                    }
                }
                // This point is reached when no send reported failure. Return is still true here.
                _ftp.close();
                return Return;
            }
            catch (Exception e)
            {
                // Any other exception, including one raised while building the files, is shown as
                // a message, and the method reports false.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }
        }
        #endregion *** FTP Gestione ***

    }
}
