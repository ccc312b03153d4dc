/*
 * Exchanges BACnet and camera configuration between the in-memory global RAM structure and a panel
 * reached through JanusFTP. ScriviBacnet turns each of four BACnet object lists into a local file
 * in the application folder, uploads it to /etc/bacnet and adds an identity text file. LeggiBacnet
 * downloads the same files and hands them to the Carica* parsers, which rebuild the lists from
 * 26-byte records. Every method reaches the panel's data as LanCluster[Cluster].Nodo[Panel], so
 * both bytes must index existing entries. The ONVIF helpers clear or fill the camera array from an
 * XML file, and one helper adds credentials to a camera URI.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using static PanelAnchise.AnchiseGeneral;
using Janus;

namespace PanelAnchise
{
    public partial class AnchiseComm //CLASSE PER FUNZIONI DI NETWORK
    {
        #region scrittura e lettura file BACNET
        
        /// <summary>
        /// Writes the panel's Bacnet_bi list to FileName as consecutive 26-byte records and returns
        /// true, or false if anything throws. Each record holds the index in bytes 0–1 with the low
        /// byte first, then Type, Counter and Panel, then the label from byte 5 as produced by
        /// ScriviStringa into a buffer one byte longer than the label. CaricaFileBacnetBI reads the
        /// same layout back. FileMode.Create truncates an existing file, so no records from an
        /// earlier write remain.
        /// </summary>
        private bool CreaBacnetBI(Tag_RAM_Globale _Ram_Globale, string FileName, byte Cluster, byte Panel)
        {
            try
            {
                using (BinaryWriter writer = new BinaryWriter(File.Open(FileName, FileMode.Create)))
                {
                    
                    //CREA IL BUFFER DI TUTTI I DATI DI CONFIGURAZIONE
                    byte[] WriteBuffer = new byte[26 * _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi.Count];
                    int Offset = 0;
                    for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi.Count; i++)
                    {

                        // Each record starts at i*26 however many bytes the previous label used,
                        // so the unused tail of a record keeps the zeros from the array
                        // allocation.
                        Offset = (i * 26);
                        // The index is split low byte first: index 300 gives 300 % 256 = 44, then
                        // 300 / 256 = 1, and the reader rebuilds 44 + 1*256 = 300.
                        WriteBuffer[Offset] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi[i].index % 256); Offset++;
                        WriteBuffer[Offset] = (byte)(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi[i].index / 256); Offset++;
                        WriteBuffer[Offset] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi[i].Type; Offset++;
                        WriteBuffer[Offset] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi[i].Counter; Offset++;
                        WriteBuffer[Offset] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi[i].Panel; Offset++;
                        byte[] dati_tmp = new byte[_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi[i].Label.Length + 1];
                        ScriviStringa(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi[i].Label, ref dati_tmp, 0, (dati_tmp.Length));
                        foreach (byte _bt in dati_tmp) { WriteBuffer[Offset] = _bt; Offset++; }

                    }
                    // The whole buffer is written at once; an empty list gives a zero-length file.
                    writer.Write(WriteBuffer, 0, (WriteBuffer.Length));

                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Connects to the panel, uploads a file for each non-empty BACnet list and deletes the
        /// remote copy for each empty one, then sends the identity file and optionally a reset
        /// request. Returns false if the connection cannot be opened, if setup throws, or if an
        /// upload reports a negative result; otherwise true.
        /// </summary>
        public bool ScriviBacnet(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale,globaldatatype DatiGlobali, bool Resetta, byte Cluster, byte Panel)
        {
            IPAddress _Ip;
            // IPAddress is built from the numeric address stored in LanConfig.ip.
            _Ip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
            // When Old_ip is non-zero and differs from ip, the connection goes to Old_ip instead;
            // an Old_ip of 0 means ip is used.
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip != 0)
            {
                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip != _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip)
                {
                    _Ip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.Old_ip);
                }
            }
            string _sIp = _Ip.ToString();
            int _porta;
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port != 5004)
            {
                _porta = Convert.ToInt32(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port);
            }
            else
            {
                _porta = 5004;
            }
            Janus.JanusFTP newService = new Janus.JanusFTP(_sIp);

            try
            {

                System.Text.Encoding _enc8 = System.Text.Encoding.UTF8;

                // The login user is always root; the password comes from the auth.pass bytes
                // decoded as UTF-8.
                newService.janus_user = "root";
                newService.janus_pass = new string(_enc8.GetChars(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass));
                // The decoded password is cut at the first NUL character, so bytes decoding to
                // "abc\0\0" give "abc".
                if (newService.janus_pass.Contains('\0'))
                {
                    newService.janus_pass = newService.janus_pass.Substring(0, newService.janus_pass.IndexOf('\0'));
                }

                // A failed open returns false before any file is touched on the panel. An
                // exception in this block is shown to the user and the method returns false.
                if (newService.open(_sIp) < 0) return false;
            }
            catch (Exception eccezione)
            {
                MessageBox.Show(eccezione.ToString());
                return false;
            }

            // The target directory is created when missing, before any file is sent or deleted in
            // it.
            if (!newService.EsisxtDir("/etc/bacnet"))
            {
                newService.CreateDir("/etc/bacnet");
            }
            
            // Set when at least one of the four lists has entries; only then is bacnet_identity
            // written and sent.
            bool _file_bacnet_creato = false;

            // Local copies left from an earlier run are removed first, because each upload below
            // is decided by File.Exists; without this a stale file could be sent for a list that
            // is now empty.
            if (File.Exists(Application.StartupPath + "\\bacpoint")) File.Delete(Application.StartupPath + "\\bacpoint");
            if (File.Exists(Application.StartupPath + "\\baczone")) File.Delete(Application.StartupPath + "\\baczone");
            if (File.Exists(Application.StartupPath + "\\bacbinout")) File.Delete(Application.StartupPath + "\\bacbinout");
            if (File.Exists(Application.StartupPath + "\\bacbinin")) File.Delete(Application.StartupPath + "\\bacbinin");
            if (File.Exists(Application.StartupPath + "\\bacnet_identity")) File.Delete(Application.StartupPath + "\\bacnet_identity");

            // The same pattern repeats for bacpoint (Bacnet_lsp), baczone (Bacnet_lsz), bacbinout
            // (Bacnet_bo) and bacbinin (Bacnet_bi): build the local file when the list has
            // entries, otherwise delete the remote file; then upload the local file if it exists,
            // otherwise delete the remote one.
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp.Count > 0)
            {
                CreaBacnetLSP(_RamGlobale,Application.StartupPath + "\\bacpoint",Cluster, Panel);
                _file_bacnet_creato = true;
            }
            else
            {
                //elimino il file di configurazione vecchio
                newService.DeleteFile("/etc/bacnet/bacpoint");
            }
            if (File.Exists(Application.StartupPath + "\\bacpoint"))
            {
                // A negative sendfile result ends the method with false at once, so files later in
                // the sequence are neither built nor uploaded and no reset is sent.
                if (newService.sendfile(Application.StartupPath + "\\bacpoint", "/etc/bacnet", 1) < 0)
                {                    
                    return false;
                }
            }
            else
            {
                //elimino il file di configurazione vecchio
                newService.DeleteFile("/etc/bacnet/bacpoint");
            }
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz.Count > 0)
            {
                CreaBacnetLSZ(_RamGlobale,Application.StartupPath + "\\baczone",Cluster, Panel);
                _file_bacnet_creato = true;
            }
            else
            {
                //elimino il file di configurazione vecchio
                newService.DeleteFile("/etc/bacnet/baczone");
            }
            if (File.Exists(Application.StartupPath + "\\baczone"))
            {
                if (newService.sendfile(Application.StartupPath + "\\baczone", "/etc/bacnet", 1) < 0)
                {
                    return false;
                }
            }
            else
            {
                //elimino il file di configurazione vecchio
                newService.DeleteFile("/etc/bacnet/baczone");
            }
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo.Count > 0)
            {
                CreaBacnetBO(_RamGlobale,Application.StartupPath + "\\bacbinout",Cluster, Panel);
                _file_bacnet_creato = true;
            }
            else
            {
                //elimino il file di configurazione vecchio
                newService.DeleteFile("/etc/bacnet/bacbinout");
            }
            if (File.Exists(Application.StartupPath + "\\bacbinout"))
            {
                if (newService.sendfile(Application.StartupPath + "\\bacbinout", "/etc/bacnet", 1) < 0)
                {
                    return false;
                }
            }
            else
            {
                //elimino il file di configurazione vecchio
                newService.DeleteFile("/etc/bacnet/bacbinout");
            }
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi.Count > 0)
            {
                CreaBacnetBI(_RamGlobale,Application.StartupPath + "\\bacbinin",Cluster, Panel);
                _file_bacnet_creato = true;
            }
            else
            {
                //elimino il file di configurazione vecchio
                newService.DeleteFile("/etc/bacnet/bacbinin");
            }
            if (File.Exists(Application.StartupPath + "\\bacbinin"))
            {
                if (newService.sendfile(Application.StartupPath + "\\bacbinin", "/etc/bacnet", 1) < 0)
                {
                    return false;
                }
            }
            else
            {
                //elimino il file di configurazione vecchio
                newService.DeleteFile("/etc/bacnet/bacbinin");
            }
            if (_file_bacnet_creato)
            {
                string _dati = "";

                // The identity file has three lines, device_id, device_name and bacnet_pass, with
                // no newline after the last; CaricaFilebacnet_identity reads back only the first
                // two.
                _dati = _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.device_id + Environment.NewLine;
                _dati = _dati + _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.device_name + Environment.NewLine;
                _dati = _dati + _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.bacnet_pass;

                StreamWriter sw = new StreamWriter(new System.IO.FileStream(Application.StartupPath + "\\bacnet_identity", FileMode.Create, FileAccess.Write));
                sw.Write(_dati);
                sw.Close();

                if (File.Exists(Application.StartupPath + "\\bacnet_identity"))
                {
                    if (newService.sendfile(Application.StartupPath + "\\bacnet_identity", "/etc/bacnet", 1) < 0)
                    {
                        return false;
                    }
                }                

            }


            
            //reset


            if (Resetta)
            {
                // The reset request is a local file holding "RESET" plus a newline, uploaded to
                // /tmp; the sendfile result is not checked, so a failure here does not change the
                // return value.
                StreamWriter sw = new StreamWriter(new System.IO.FileStream(Application.StartupPath + "\\reset", FileMode.Create, FileAccess.Write));
                sw.Write("RESET" + Environment.NewLine);
                sw.Close();
                newService.sendfile(Application.StartupPath + "\\reset", "/tmp",0);
            }


            // The connection is closed and true returned once every upload above has reported
            // success.
            newService.close();
            return true;
        }

        /// <summary>
        /// Connects to the panel and downloads each BACnet file from /etc/bacnet into the
        /// application folder, parsing it into the panel's lists. A file that cannot be fetched
        /// clears the matching list, or zeroes the identity fields. Returns false only when the
        /// connection cannot be opened or setup throws; failures on single files still give true.
        /// Unlike ScriviBacnet, only LanConfig.ip is used and Old_ip is not consulted.
        /// </summary>
        public bool LeggiBacnet(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale,globaldatatype DatiGlobali, bool Resetta, byte Cluster, byte Panel)
        {

            IPAddress _Ip;
            _Ip = new IPAddress(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.ip);
            string _sIp = _Ip.ToString();
            int _porta;
            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port != 5004)
            {
                _porta = Convert.ToInt32(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanConfig.com_port);
            }
            else
            {
                _porta = 5004;
            }
            Janus.JanusFTP newService = new Janus.JanusFTP(_sIp);

            try
            {

                System.Text.Encoding _enc8 = System.Text.Encoding.UTF8;

                newService.janus_user = "root";
                // The password is read from the same byte buffer as in ScriviBacnet and cut at the
                // first NUL character.
                newService.janus_pass = new string(_enc8.GetChars(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanServices.auth.pass));
                if (newService.janus_pass.Contains('\0'))
                {
                    newService.janus_pass = newService.janus_pass.Substring(0, newService.janus_pass.IndexOf('\0'));
                }

                if (newService.open(_sIp) < 0) return false;
            }
            catch (Exception eccezione)
            {
                MessageBox.Show(eccezione.ToString());
                return false;
            }
           

            

            

            // A negative getfile result leaves device_id 0 and device_name empty instead of the
            // values held before the read.
            if (newService.getfile("bacnet_identity", "/etc/bacnet", Application.StartupPath + "\\bacnet_identity", 1) < 0)
            {
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.device_id = 0;
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.device_name = "";
            }
            else CaricaFilebacnet_identity(ref _RamGlobale, Application.StartupPath + "\\bacnet_identity", DatiGlobali, Cluster, Panel);
            
            // Each list is cleared when its file cannot be downloaded, so no entries from earlier
            // data remain; on success the parser replaces the list.
            if (newService.getfile("bacpoint", "/etc/bacnet", Application.StartupPath + "\\bacpoint", 1) < 0) _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp.Clear();
            else CaricaFileBacnetLSP(ref _RamGlobale, Application.StartupPath + "\\bacpoint", DatiGlobali, Cluster, Panel);

            if (newService.getfile("baczone", "/etc/bacnet", Application.StartupPath + "\\baczone", 1) < 0) _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz.Clear();
            else CaricaFileBacnetLSZ(ref _RamGlobale, Application.StartupPath + "\\baczone", DatiGlobali, Cluster, Panel);

            if (newService.getfile("bacbinout", "/etc/bacnet", Application.StartupPath + "\\bacbinout", 1) < 0) _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo.Clear();
            else CaricaFileBacnetBO(ref _RamGlobale, Application.StartupPath + "\\bacbinout", DatiGlobali, Cluster, Panel);

            if (newService.getfile("bacbinin", "/etc/bacnet", Application.StartupPath + "\\bacbinin", 1) < 0) _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi.Clear();
            else CaricaFileBacnetBI(ref _RamGlobale, Application.StartupPath + "\\bacbinin", DatiGlobali, Cluster, Panel);

            
                //reset

                if (Resetta)
                {
                    // Here the reset file goes to /var/tmp, and its sendfile result is not
                    // checked.
                    StreamWriter sw = new StreamWriter(new System.IO.FileStream(Application.StartupPath + "\\reset", FileMode.Create, FileAccess.Write));
                    sw.Write("RESET" + Environment.NewLine);
                    sw.Close();
                    newService.sendfile(Application.StartupPath + "\\reset", "/var/tmp",0);
                }
            

            newService.close();
            return true;

        }



        private void CaricaFilebacnet_identity(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string filename, globaldatatype DatiGlobali, byte Cluster, byte Panel)
        {
            try
            {
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.device_id = 0;
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.device_name = "";
                string s;
                int i = 0;
                System.IO.StreamReader file = new System.IO.StreamReader(filename);
                while ((s = file.ReadLine()) != null)
                {
                    if (i == 0)
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.device_id = Convert.ToInt32(s.ToString().Replace("\r\n", ""));
                    else if (i == 1)
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.device_name = Convert.ToString(s.ToString().Replace("\r\n", ""));
                    i++;
                }
                file.Close();

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        
        

        /// <summary>
        /// Clears Bacnet_bi and rebuilds it from the 26-byte records written by CreaBacnetBI. The
        /// file is read before the list is cleared, so a missing file leaves the existing list as
        /// it was. Any exception is swallowed, and records added before it stay in the list.
        /// </summary>
        private void CaricaFileBacnetBI(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string inputFilename, globaldatatype DatiGlobali, byte Cluster, byte Panel)
        {
            try
            {
                byte[] _bt_dati;

                _bt_dati = File.ReadAllBytes(inputFilename);
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi.Clear();
                AnchiseGeneral.T_Bacnet_bi _rec;
                int i = 0;
                // i is the record's start offset and z tracks the same position for the loop
                // bound: z += 25 plus the loop's z++ moves 26 per record, so a 52-byte file yields
                // records at offsets 0 and 26.
                for (int z = 0; z < _bt_dati.Length; z++)
                {
                    _rec = new T_Bacnet_bi();
                    // The index is rebuilt low byte first, the inverse of CreaBacnetBI.
                    _rec.index = (ushort)(_bt_dati[i] + (_bt_dati[i + 1] * 256));
                    _rec.Type = _bt_dati[i + 2];
                    _rec.Counter = _bt_dati[i + 3];
                    _rec.Panel = _bt_dati[i + 4];
                    // The label is read from offset 5 of the record by LeggiStringa.
                    LeggiStringa(ref _rec.Label, _bt_dati, i + 5);

                    _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_bi.Add(_rec);
                    i = (i + (26));
                    z = (z + (26 - 1));
                }


            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Uses the same 26-byte stepping and field offsets as CaricaFileBacnetBI to fill Bacnet_bo
        /// from the bacbinout file. The file is read before the list is cleared, and errors are
        /// swallowed.
        /// </summary>
        private void CaricaFileBacnetBO(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string inputFilename, globaldatatype DatiGlobali, byte Cluster, byte Panel)
        {
            try
            {
                byte[] _bt_dati;

                _bt_dati = File.ReadAllBytes(inputFilename);
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo.Clear();
                AnchiseGeneral.T_Bacnet_bo _rec;
                int i = 0;
                for (int z = 0; z < _bt_dati.Length; z++)
                {
                    _rec = new T_Bacnet_bo();
                    _rec.index = (ushort)(_bt_dati[i] + (_bt_dati[i + 1] * 256));
                    _rec.Type = _bt_dati[i + 2];
                    _rec.Counter = _bt_dati[i + 3];
                    _rec.Panel = _bt_dati[i + 4];
                    LeggiStringa(ref _rec.Label, _bt_dati, i + 5);

                    _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_bo.Add(_rec);
                    i = (i + (26));
                    z = (z + (26 - 1));
                }


            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Fills Bacnet_lsz from the baczone file in 26-byte records, with the same stepping and
        /// error handling as the other parsers. The layout differs: bytes 2–3 hold Zona, low byte
        /// first, byte 4 holds Panel, and there is no Type or Counter.
        /// </summary>
        private void CaricaFileBacnetLSZ(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string inputFilename, globaldatatype DatiGlobali, byte Cluster, byte Panel)
        {
            try
            {
                byte[] _bt_dati;

                _bt_dati = File.ReadAllBytes(inputFilename);
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz.Clear();
                AnchiseGeneral.T_Bacnet_lsz _rec;
                int i = 0;
                for (int z = 0; z < _bt_dati.Length; z++)
                {
                    _rec = new T_Bacnet_lsz();
                    _rec.index = (ushort)(_bt_dati[i] + (_bt_dati[i + 1] * 256));
                    // Zona is rebuilt like the index: bytes 16 and 2 give 16 + 2*256 = 528.
                    _rec.Zona = (ushort)(_bt_dati[i + 2] + (_bt_dati[i + 3] * 256));
                    _rec.Panel = _bt_dati[i + 4];

                    LeggiStringa(ref _rec.Label, _bt_dati, i + 5);

                    _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsz.Add(_rec);
                    i = (i + (26));
                    z = (z + (26 - 1));
                }


            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Fills Bacnet_lsp from the bacpoint file using the same record layout as
        /// CaricaFileBacnetBI: index in bytes 0–1, Type, Counter and Panel in bytes 2–4, and the
        /// label from byte 5.
        /// </summary>
        private void CaricaFileBacnetLSP(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string inputFilename, globaldatatype DatiGlobali, byte Cluster, byte Panel)
        {
            try
            {
                byte[] _bt_dati;

                _bt_dati = File.ReadAllBytes(inputFilename);
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp.Clear();
                AnchiseGeneral.T_Bacnet_lsp _rec;
                int i = 0;
                for (int z = 0; z < _bt_dati.Length; z++)
                {
                    _rec = new T_Bacnet_lsp();
                    _rec.index = (ushort)(_bt_dati[i] + (_bt_dati[i + 1] * 256));
                    _rec.Type = _bt_dati[i + 2];
                    _rec.Counter = _bt_dati[i + 3];
                    _rec.Panel = _bt_dati[i + 4];
                    LeggiStringa(ref _rec.Label, _bt_dati, i + 5);

                    _RamGlobale.LanCluster[Cluster].Nodo[Panel].Bacnet_lsp.Add(_rec);
                    i = (i + (26));
                    z = (z + (26 - 1));
                }


            }
            catch (Exception)
            {

            }
        }

        #endregion

        /// <summary>
        /// Resets each camera entry's id, description, address, port, credentials, profile, timing
        /// and URI fields and its SSL flag to zero, empty or false, writing through the array
        /// index. ptz, Tipo and ListaPreset are not touched. A null array does nothing.
        /// </summary>
        private void PulisciInfoOnvif(t_telecamere_onvif[] TelecamereOnvif)
        {
            if (TelecamereOnvif != null)
            {
                for (int x = 0; x < TelecamereOnvif.Length; x++)
                {
                    TelecamereOnvif[x].id = 0;
                    TelecamereOnvif[x].descrizione = "";
                    TelecamereOnvif[x].ip = "";
                    TelecamereOnvif[x].porta = 0;
                    TelecamereOnvif[x].username = "";
                    TelecamereOnvif[x].password = "";
                    TelecamereOnvif[x].profile_token = "";
                    TelecamereOnvif[x].profile_name = "";
                    TelecamereOnvif[x].freq = 0;
                    TelecamereOnvif[x].pre = 0;
                    TelecamereOnvif[x].post = 0;
                    TelecamereOnvif[x].snapshot_uri = "";
                    TelecamereOnvif[x].stream_uri = "";
                    TelecamereOnvif[x].isSSL = false;
                    TelecamereOnvif[x].sProfiliLetti = "";
                }
            }
        }


        /// <summary>
        /// Replaces the panel's TelecamereOnvif array with the cameras in an XML file. Returns true
        /// on success, including a file with no camera elements, which leaves the array null.
        /// Returns false on any exception, which can leave the array null or only partly filled.
        /// </summary>
        private bool CaricaFileONVIF(ref AnchiseGeneral.Tag_RAM_Globale _RamGlobale, string xmlFilename, globaldatatype DatiGlobali, byte Cluster, byte Panel)
        {
            try
            {
                string[] _lstPreset = null;               
                // The array is cleared first, so a file without a camera table leaves it null
                // instead of keeping the previous cameras.
                _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif = null;

                DataSet _ds = new DataSet();
                XmlReaderSettings _settings = new XmlReaderSettings();
                // DTDs are ignored and no resolver is set, so reading fetches no external entities
                // or documents.
                _settings.DtdProcessing = DtdProcessing.Ignore;
                _settings.XmlResolver = null;
                using (XmlReader _reader = XmlReader.Create(xmlFilename, _settings))
                {
                    // DataSet.ReadXml infers tables from the element structure; each camera
                    // element becomes a row of the "camera" table with its child elements as
                    // columns. A missing column makes the row indexer throw, and the whole method
                    // returns false.
                    _ds.ReadXml(_reader);
                }
                if (_ds.Tables["camera"] != null)
                {
                    _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif = new t_telecamere_onvif[_ds.Tables["camera"].Rows.Count];
                    // dati onvif 
                    for (int i = 0; i < _ds.Tables["camera"].Rows.Count; i++)
                    {
                        int id = Convert.ToInt32(_ds.Tables["camera"].Rows[i]["id"]);
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].id = id;

                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].descrizione = _ds.Tables["camera"].Rows[i]["name"].ToString();
                        // The IP is trimmed so the bracket test below looks only at the address
                        // text.
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip = _ds.Tables["camera"].Rows[i]["ip"].ToString().Trim();
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].porta = Convert.ToInt32(_ds.Tables["camera"].Rows[i]["port"]);
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].username = _ds.Tables["camera"].Rows[i]["user"].ToString();
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].password = _ds.Tables["camera"].Rows[i]["pass"].ToString();
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].profile_token = _ds.Tables["camera"].Rows[i]["profile_token"].ToString();
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].profile_name = _ds.Tables["camera"].Rows[i]["profile"].ToString();
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].freq = Convert.ToInt32(_ds.Tables["camera"].Rows[i]["freq"]);
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].pre = Convert.ToInt32(_ds.Tables["camera"].Rows[i]["pre"]);
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].post = Convert.ToInt32(_ds.Tables["camera"].Rows[i]["post"]);
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].snapshot_uri = _ds.Tables["camera"].Rows[i]["snapshot_uri_nousername"].ToString();
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].stream_uri = _ds.Tables["camera"].Rows[i]["stream_uri_nousername"].ToString();
                        // Only the text "1" sets isSSL; any other value gives false.
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].isSSL = _ds.Tables["camera"].Rows[i]["ssl"].ToString() == "1" ? true : false;
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ptz = _ds.Tables["camera"].Rows[i]["ptz"].ToString();
                        _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].sProfiliLetti = _ds.Tables["camera"].Rows[i]["profililetti"].ToString();

                        // Tipo is 1 when the IP is enclosed in square brackets, as in "[::1]"; an
                        // empty or one-character IP, or any other form, gives 0.
                        if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip.Length > 1)
                        {
                            if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip.Substring(0, 1) == "[" && _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip.Substring(_RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip.Length - 1, 1) == "]")
                                _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].Tipo = 1;
                            else _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].Tipo = 0;
                        }
                        else _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].Tipo = 0;

                        _lstPreset = null;
                        try
                        {
                            // Split never returns null, so _lstPreset stays null only when this
                            // line throws, for example when there is no preset column; the empty
                            // catch hides that and the fallback below runs. With Separatore2
                            // between "a" and "b" the list is ["a","b"].
                            _lstPreset = _ds.Tables["camera"].Rows[i]["preset"].ToString().Split(new string[] { Separatore2 }, StringSplitOptions.None);
                            if (_lstPreset != null)
                            {
                                _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ListaPreset = new string[_lstPreset.Length];
                                for (int k = 0; k < (_lstPreset.Length); k++)
                                {
                                    _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ListaPreset[k] = _lstPreset[k];
                                }
                            }
                        }
                        catch { }

                        //Se non ci sono preset imposta automaticamente i due preset host1 e host2 specificati nei brand2d di switch
                        if (_lstPreset == null)
                        {
                            string stringa_preset = "";
                            // The fallback gathers presets from LanActionPrg entries whose
                            // Camera.camera equals this camera's id. Each non-zero preset1 or
                            // preset2 is added as number, Separatore1, text from CercaStringa, ":
                            // ", number, Separatore2, unless the Contains test finds its entry
                            // already present.
                            for (int k = 0; k < _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg.Length; k++)
                            {
                                if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.camera == _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].id)
                                {
                                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset1 != 0)
                                        if (!stringa_preset.Contains( _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset1.ToString() + Separatore1 + StringheFunct.CercaStringa(201, DatiGlobali.StringheGlobali, 127, true) + ": " +  _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset1.ToString() + Separatore2))
                                            stringa_preset = stringa_preset +  _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset1.ToString() + Separatore1 + StringheFunct.CercaStringa(9867, DatiGlobali.StringheGlobali, 127, true) + ": " +  _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset1.ToString() + Separatore2;
                                    if (_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset2 != 0)
                                        if (!stringa_preset.Contains(_RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset2.ToString() + Separatore1 + StringheFunct.CercaStringa(201, DatiGlobali.StringheGlobali, 127, true) + ": " +  _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset2.ToString() + Separatore2))
                                            stringa_preset = stringa_preset +  _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset2.ToString() + Separatore1 + StringheFunct.CercaStringa(201, DatiGlobali.StringheGlobali, 127, true) + ": " +  _RamGlobale.LanCluster[Cluster].Nodo[Panel].Lan.LanActionPrg[k].Camera.preset2.ToString() + Separatore2;
                                }
                            }
                            // Each entry ends with Separatore2, so the split leaves an empty last
                            // element; when nothing matched, the list is a single empty string.
                            _lstPreset = stringa_preset.Split(new string[] { Separatore2 }, StringSplitOptions.None);
                            _RamGlobale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ListaPreset = (string[])_lstPreset.Clone();
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        //metodo di aggiunta delle credenziali all'url da leggere (uri)
        private string AggiungiCredenzialiURL(string uri, string username, string password)
        {
            //aggiungo alla stringa URI (http://xxx.xxx.xxx.xxx/snapshot.jpeg o rtsp://xxx.xxx.xxx.xxx/stream_preview_ch1_ma)
            //Le informazioni sull'username, la password e la risoluzione
            string _sFinale = uri;
            if (uri != null)
            {
                string[] lstparti = uri.Split(new string[] { "://" }, StringSplitOptions.None);
                if (uri != "")
                {
                    if (lstparti.Length > 1)
                    {
                        _sFinale = lstparti[0] + "://" + username + ":" + password + "@" + lstparti[1];
                    }
                }
            }
            else _sFinale = "";

            return _sFinale;
        }

    }
}
