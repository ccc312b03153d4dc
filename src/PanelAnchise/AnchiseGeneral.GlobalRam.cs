/*
 * Builds the program's shared in-memory model of a panel installation and fills it with defaults
 * when it is created. The central piece is Tag_RAM_Globale: its constructor allocates the cluster,
 * node, channel and user arrays, fills per-type capability flags for Apollo and Argus devices,
 * overlays users read from the database, and loads event codes and time zones through Database.
 * The constructor must receive the global data object before anything that needs localized
 * strings, because cluster labels are looked up from it. The rest declares static lookup tables,
 * the map and marker classes for drawn maps, and plain structs for actions, address books,
 * amplifiers, physical-layer timings and audio zones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;



namespace PanelAnchise
{
    public partial class AnchiseGeneral
    {
        /// <summary>
        /// Instance default set by its initializer before the empty constructor body runs; the
        /// existing comment gives the same value in decimal.
        /// </summary>
        public int Address_ERROR_COUNTER = 0xCAE4;//51940
        public static string EnglishManual = "https://docs.example/manuals/Previdia/Previdia_html_EN";
        public static string ItalianManual = "https://docs.example/manuals/Previdia/Previdia_html_IT";
        /// <summary>
        /// Index-to-character table for telephone digits: values 0 to 9 give the digit, 10 to 13
        /// give 'A' to 'D', 14 gives '*' and 15 gives '#'. An index outside 0 to 15 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public char[] TelNumToChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', '*', '#' };
        /// <summary>
        /// Same shape as TelNumToChar but a plain hexadecimal digit table, so index 12 gives 'C'
        /// and index 15 gives 'F'; also only valid for 0 to 15.
        /// </summary>
        public char[] ClientCodeToChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

        /// <summary>
        /// Static map from a point-state code to a list of numeric identifiers; the lists differ in
        /// length (two to eight entries) and several codes share identical lists. Code 0x8A has no
        /// entry, so reading it with the indexer throws KeyNotFoundException; use TryGetValue or
        /// ContainsKey for codes that may be absent.
        /// </summary>
        public static Dictionary<int, int[]> POINT_STATE = new Dictionary<int, int[]>() //bad connection
        { 
            //ERRORI
            {0x80,new int[]{122,123}}, //TANT_MISSING
            {0x81,new int[]{124,125,126,127,122,128}},//TANT_FAILURE
            {0x82,new int[]{124,125,126,122}}, //TANT_COMM
            {0x83,new int[]{122,123}},//TMODI_MISSING
            {0x84,new int[]{124,125,126,127,122,123}},//TMODI_FAILURE
            {0x85,new int[]{ 124,125,126,127,122,123}},//TMODI_TAMPER 
            {0x86,new int[]{122,123}},//TLOOP_MISSING,
            {0x87,new int[]{124,125,126,127,122,123}},//TLOOP_FAILURE
            {0x88,new int[]{124,125,122,123}}, //TLOOP_COMM,
            {0x89,new int[]{124,125,126,127,122,123}}, //TCAN_FAILURE
            {0x8B,new int[]{132,133,127,134,135,129,130,131}}, //TNODO_STATE, TNODO_ALARM, TNODO_FIRE
        };
        /// <summary>
        /// Does no work: the instance fields above are set by their own initializers, and the heavy
        /// setup happens in Tag_RAM_Globale's constructor.
        /// </summary>
        public AnchiseGeneral()
        {

        }

   

     

        #region STRUTTURA
        
        /// <summary>
        /// Sixteen-entry byte remap: indices 1 to 14 map to one less than themselves (index 5 gives
        /// 4), while indices 0 and 15 both map to 7, as does index 8; any index above 15 throws.
        /// </summary>
        static public byte[] InimDeviceIndex = new byte[] { 7, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 7 };

        /// <summary>
        /// Sequential layout keeps fields in declaration order for marshalling. One instance holds
        /// all shared state; it has only the constructor taking a globaldatatype, which performs
        /// all allocation and loading.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public class Tag_RAM_Globale

        {
            /// <summary>
            /// Twenty clusters are allocated here; each one's inner arrays stay null until the
            /// constructor's cluster loop fills them.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 49)]
            public T_LanCluster[] LanCluster = new T_LanCluster[20];

            /// <summary>
            /// The array fields below start with default elements; ContactID, SIAIP and Times_Zones
            /// are filled from the database in the constructor, User partly by defaults and partly
            /// from stored rows.
            /// </summary>
            public T_Solution Soluzione = new T_Solution();
            public T_CONTCATID_CODE[] ContactID = new T_CONTCATID_CODE[307];
            public T_SIAIP_CODE[] SIAIP = new T_SIAIP_CODE[307];
            public T_TIMES_ZONES[] Times_Zones = new T_TIMES_ZONES[162];

            /// <summary>
            /// One slot per user id, indexed directly by id, so an id read from the database is
            /// used as the array index.
            /// </summary>
            public T_User[] User = new T_User[1000];

            public T_REPORT_INT Report_Int = new T_REPORT_INT();

            /// <summary>
            /// Separate from the User array; nothing in the constructor copies an entry into it.
            /// </summary>
            public T_User CurrentUser = new T_User();

            public globaldatatype _DatiGlobali = new globaldatatype();
            /// <summary>
            /// Stays null until assigned elsewhere.
            /// </summary>
            public System.Drawing.Icon Icona;

            /// <summary>
            /// String-valued settings with fixed starting values; their meanings are not set here.
            /// </summary>
            public string RequestSaveDB = "0";
            public string AutoUpdate = "0";
            public string GridList = "-1";
            public int[,] ApolloDevice = new int[64, 2];
            public T_TipoDevice[] Apollo = new T_TipoDevice[64];
            public T_TipoDevice[] Argus = new T_TipoDevice[47];
            public string ReadWrite = "R";
            /// <summary>
            /// Both timeouts start at 5000; the unit is whatever the consuming communication code
            /// uses.
            /// </summary>
            public int TimeOUTSeriale = 5000;
            public int TimeOutIP = 5000;
            public int LenPacket = 650;
            public string Token = "";
            /// <summary>
            /// Left null until assigned; code reading it must handle null.
            /// </summary>
            public MyCloud.CentraliAssociateCloud[] CentraliAssociateCloud;
            public string UserCloud = "";
            public string PassCloud = "";
            public string ClientID = "";
            public string ID_Panel = "";
            public string Handle = "";
            public int Tunneling = 1;
            public int QuotaAssigned = 0;
            public int QuotaUsed = 0;
            /// <summary>
            /// Starts as an empty, non-null list.
            /// </summary>
            public List<string> ReadWriteByFTP=new List<string>();
            public T_TpPoint[] TempLoop;

            /// <summary>
            /// Steps run in a fixed order: scratch loop buffer, global data reference, device
            /// tables, default users, database users, events and codes, then clusters. Moving the
            /// cluster loop ahead of the assignment to _DatiGlobali would make the label lookup use
            /// the wrong data.
            /// </summary>
            public Tag_RAM_Globale(globaldatatype DatiGlobali)
            {
                // A single scratch loop whose 241 point entries each get a four-byte address
                // buffer, so later code can write addresses without allocating.
                TempLoop = new T_TpPoint[1];
                TempLoop[0].Tpoint = new T_tppoint[241];// 120*2 + 1- 120modi , 120 ini, 1 scarto
                for (int i = 0; i < 241; i++)
                { TempLoop[0].Tpoint[i].Address = new byte[4]; }
          
                // Stored before the cluster loop because each cluster label is built from this
                // object's string table.
                _DatiGlobali = DatiGlobali;
                InitApolloDevice(ref ApolloDevice);
                InitApollo(ref Apollo);
                InitArgus(ref Argus);


                // Gives every one of the 1000 slots an id equal to its index and empty
                // credentials. Appending "0" fifty times gives an empty slot a Level_SW string of
                // fifty '0' characters. RQP ends as "0" because the later assignment wins.
                for (int i = 0; i < 1000; i++)
                {
                    User[i].IDUser = i;
                    User[i].Username = "";
                    User[i].Password = "";
                    User[i].RQP = "";
                    for (int j = 0; j < 50; j++)
                    {
                        User[i].Level_SW += "0";
                    }
                    User[i].RQP = "0";

                }

                // Users saved in the database overwrite the defaults above. Slots with no matching
                // row keep the defaults and isPresent stays false.
                System.Data.DataSet ds;
                ds = new System.Data.DataSet();
                ds = Database.CaricaDatasetUtente("");
                if (ds.Tables[0].Rows.Count > 0)
                {


                    // For each row the decrypted PWD must begin with the row's IDUSER written as
                    // three digits; id 7 needs a prefix "007". Rows failing this check are skipped
                    // without marking the user present.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {

                        //SET USER PWD
                        string pwd = AnchiseFunction.DecryptString(ds.Tables[0].Rows[i]["PWD"].ToString());
                        // The id comes from the row and is used directly as the index into User.
                        int iduser = System.Convert.ToInt32(ds.Tables[0].Rows[i]["IDUSER"].ToString());
                        User[iduser].IDUser = iduser;
                        if (pwd.Substring(0, 3) == iduser.ToString("000"))
                        {
                            // Only rows that pass the prefix check mark the slot present and fill
                            // its fields.
                            User[iduser].isPresent = true;
                            pwd = pwd.Substring(3, pwd.Length - 3);
                            //**** LVLUSER
                            pwd = AnchiseFunction.DecryptString(ds.Tables[0].Rows[i]["LVLUSER"].ToString());
                            // Every stored field carries the same three-character prefix.
                            // Stripping it turns a decrypted "007abc" into "abc"; a value of three
                            // characters or fewer is kept whole.
                            if (pwd.Length > 3) pwd = pwd.Substring(3, pwd.Length - 3);
                            User[iduser].LVLUSER = pwd;
                            //**** LEV_SW
                            pwd = AnchiseFunction.DecryptString(ds.Tables[0].Rows[i]["LEVEL_SW"].ToString());
                            if (pwd.Length > 3) pwd = pwd.Substring(3, pwd.Length - 3);
                            // Replaces the fifty-zero default with the stored level string.
                            User[iduser].Level_SW = pwd;
                            //**** USERNAME
                            User[iduser].Username = ds.Tables[0].Rows[i]["USERNAME"].ToString();
                            //**** PWD
                            pwd = AnchiseFunction.DecryptString(ds.Tables[0].Rows[i]["PWD"].ToString());
                            if (pwd.Length > 3) pwd = pwd.Substring(3, pwd.Length - 3);
                            // PWD is decrypted again and stripped like the other fields, so the
                            // stored password excludes the id prefix.
                            User[iduser].Password = pwd;
                            //**** PIN_PANEL
                            pwd = AnchiseFunction.DecryptString(ds.Tables[0].Rows[i]["PIN_PANEL"].ToString());
                            if (pwd.Length > 3) pwd = pwd.Substring(3, pwd.Length - 3);
                            User[iduser].Pin_Panel = pwd;
                            //****RQP
                            pwd = AnchiseFunction.DecryptString(ds.Tables[0].Rows[i]["RQP"].ToString());
                            if (pwd.Length > 3) pwd = pwd.Substring(3, pwd.Length - 3);
                            User[iduser].RQP = pwd;
                        }
                    }
                }
                else
                {
                    // The dataset is disposed here only when it returned no rows.
                    ds.Dispose();
                }

                // Only cluster 0 gets an event-flag array (255 entries). The cluster loop below
                // never reassigns Eventi, so these flags survive it.
                LanCluster[0].Eventi = new bool[255];
                initEventi(ref LanCluster[0].Eventi);
                // Event codes and time zones are loaded once, before the cluster loop, and do not
                // depend on it.
                initEventCodeContactID(ref ContactID);
                initEventCodeSIAIP(ref SIAIP);
                initTIMES_ZONES(ref Times_Zones);




                // Prepares all 20 clusters with 49 network, node and channel slots each. Every
                // cluster starts as not present with an empty warning text.
                for (int i = 0; i < 20; i++)
                {

                    LanCluster[i].NetworkPrg = new T_NetWorkPrg[49];
                    LanCluster[i].IsPresente = false;
                    LanCluster[i].WarningCluster = "";
                    // Label is a localized string looked up by id plus a space and the zero-based
                    // index, so cluster 3 gets that text followed by " 3".
                    LanCluster[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 101, true) + " " + i.ToString();
                    LanCluster[i].Nodo = new T_Nodo[49];

                    LanCluster[i].GlobalCluster = new T_ClusterPrg[20];

                    LanCluster[i].CanaleNodo = new AnchiseSerialTcpSetting[49];
                    LanCluster[i].CanaleNodoIAS = new AnchiseSerialTcpSetting[49];
                    // Both channel indexes start at 1, not 0.
                    LanCluster[i].indexCanaleNodo = 1;
                    LanCluster[i].indexCanaleNodoIAS = 1;

                    for (int j = 0; j < 49; j++)
                    {
                        // Every network entry gets 20 cluster programs, each with a five-byte
                        // Panels buffer, an empty label and a new RepeaterOf, so later code can
                        // fill them in place.
                        LanCluster[i].NetworkPrg[j].ClusterPrg = new T_ClusterPrg[20];

                        for (int k = 0; k < 20; k++)
                        {
                            LanCluster[i].NetworkPrg[j].ClusterPrg[k].Panels = new byte[5];
                            LanCluster[i].NetworkPrg[j].ClusterPrg[k].Label = "";
                            LanCluster[i].NetworkPrg[j].ClusterPrg[k].RepeaterOf = new T_RepeaterOf();
                        }
                    }

                    // Both calls address cluster 0 (network entry 1, cluster program 0, and node
                    // 1) whatever i is. They rely on cluster 0's arrays having been allocated in
                    // the first pass of the loop.
                    inizializzaClusterPrg(ref LanCluster[0].NetworkPrg[1].ClusterPrg[0], _DatiGlobali);
                    inizailizzaNodo(ref LanCluster[0].Nodo[1], _DatiGlobali, "PRAESIDIA");

                    for (int j = 0; j < 49; j++)
                    {
                        // MyCluster is one-based: cluster index 0 stores 1 and index 19 stores 20,
                        // which fits in a byte.
                        LanCluster[i].NetworkPrg[j].MyCluster = Convert.ToByte(i + 1);
                        // Each node slot gets a normal channel and an IAS channel. Both are
                        // initialized and then set to communication type 2 with port "6001"; these
                        // values overwrite whatever inizializzaCanale set for them.
                        inizializzaCanale(ref LanCluster[i].CanaleNodo[j]);
                        inizializzaCanale(ref LanCluster[i].CanaleNodoIAS[j]);
                        LanCluster[i].CanaleNodo[j].TipoComm = 2;
                        LanCluster[i].CanaleNodo[j].SerialeLocale.NumPorta = "6001";
                        LanCluster[i].CanaleNodoIAS[j].TipoComm = 2;
                        LanCluster[i].CanaleNodoIAS[j].SerialeLocale.NumPorta = "6001";


                    }
                }

            }
        

            /// <summary>
            /// Fills Input, Ouput and Sensitivity flags (0 or 1) for Argus type codes 1 to 46, one
            /// array index per code as the trailing comments show. Index 0 is never written and
            /// keeps default values. Types 1 to 7 and 16 are both input and output.
            /// </summary>
            private void InitArgus(ref T_TipoDevice[] Argus)
            {

                Argus[1].Input = 1;    // 0x01,     //Multisensor
                Argus[2].Input = 1;    // 0x02,     //Magnetic
                Argus[3].Input = 1;    // 0x03,     //Conventional IR
                Argus[4].Input = 1;    // 0x04,     //PIR
                Argus[5].Input = 1;    // 0x05,     //IR TB
                Argus[6].Input = 1;    // 0x06,     //IR DT
                Argus[7].Input = 1;    // 0x07,     //Industrial
                Argus[8].Input = 1;    // 0x08,     //Generic Device
                Argus[9].Input = 1;    // 0x09,     //Push-button
                Argus[10].Input = 0;    // 0x0A,     //Sounder
                Argus[11].Input = 1;    // 0x0B,     //Wireless Push-button
                Argus[12].Input = 0;    // 0x0C,     //Sounder/Beacon
                Argus[13].Input = 0;    // 0x0D,     //EPS
                Argus[14].Input = 0;    // 0x0E,     //Generic Actuator
                Argus[15].Input = 0;    // 0x0F,     //Relay
                Argus[16].Input = 1;    // 0x10,     //Strobe
                Argus[17].Input = 0;    // 0x11,     //Code 0x11
                Argus[18].Input = 0;    // 0x12,     //Code 0x12
                Argus[19].Input = 0;    // 0x13,     //Code 0x13
                Argus[20].Input = 0;    // 0x14,     //Code 0x14
                Argus[21].Input = 0;    // 0x15,     //Code 0x15
                Argus[22].Input = 0;    // 0x16,     //Code 0x16
                Argus[23].Input = 0;    // 0x17,     //Code 0x17
                Argus[24].Input = 0;    // 0x18,     //Code 0x18
                Argus[25].Input = 0;    // 0x19,     //Code 0x19
                Argus[26].Input = 0;    // 0x1A,     //(Unused)
                Argus[27].Input = 0;    // 0x1B,     //(Unused)
                Argus[28].Input = 0;    // 0x1C,     //(Unused)
                Argus[29].Input = 0;    // 0x1D,     //(Unused)
                Argus[30].Input = 0;    // 0x1E,     //(Unused)
                Argus[31].Input = 0;    // 0x1F,     //(Unused)
                Argus[32].Input = 1;    // 0x20,     //Voice ASD
                Argus[33].Input = 1;    // 0x21,     //VESDA
                Argus[34].Input = 1;    // 0x22,     //Optical
                Argus[35].Input = 1;    // 0x23,     //Heat
                Argus[36].Input = 1;    // 0x24,     //CO
                Argus[37].Input = 1;    // 0x25,     //IR Heat
                Argus[38].Input = 1;    // 0x26,     //VoC
                Argus[39].Input = 0;    // 0x27,     //Wireless Receiver
                Argus[40].Input = 0;    // 0x28,     //Wireless Transmitter
                Argus[41].Input = 0;    // 0x29,     //Wireless Supervision
                Argus[42].Input = 1;    // 0x2A,     //Fork Lift
                Argus[43].Input = 1;    // 0x2B,     //Smoke
                Argus[44].Input = 0;    // 0x2C,     //Repeater
                Argus[45].Input = 1;    // 0x2D,     //IR Multi
                Argus[46].Input = 1;    // 0x2E,     //Premium

                // Output flags, same indexing; pure actuators such as type 10 have input 0 and
                // output 1.
                Argus[1].Ouput = 1;    // 0x01,     //Multisensor
                Argus[2].Ouput = 1;    // 0x02,     //Magnetic
                Argus[3].Ouput = 1;    // 0x03,     //Conventional IR
                Argus[4].Ouput = 1;    // 0x04,     //PIR
                Argus[5].Ouput = 1;    // 0x05,     //IR TB
                Argus[6].Ouput = 1;    // 0x06,     //IR DT
                Argus[7].Ouput = 1;    // 0x07,     //Industrial
                Argus[8].Ouput = 0;    // 0x08,     //Generic Device
                Argus[9].Ouput = 0;    // 0x09,     //Push-button
                Argus[10].Ouput = 1;    // 0x0A,     //Sounder
                Argus[11].Ouput = 0;    // 0x0B,     //Wireless Push-button
                Argus[12].Ouput = 1;    // 0x0C,     //Sounder/Beacon
                Argus[13].Ouput = 1;    // 0x0D,     //EPS
                Argus[14].Ouput = 1;    // 0x0E,     //Generic Actuator
                Argus[15].Ouput = 1;    // 0x0F,     //Relay
                Argus[16].Ouput = 1;    // 0x10,     //Strobe
                Argus[17].Ouput = 0;    // 0x11,     //Code 0x11
                Argus[18].Ouput = 0;    // 0x12,     //Code 0x12
                Argus[19].Ouput = 0;    // 0x13,     //Code 0x13
                Argus[20].Ouput = 0;    // 0x14,     //Code 0x14
                Argus[21].Ouput = 0;    // 0x15,     //Code 0x15
                Argus[22].Ouput = 0;    // 0x16,     //Code 0x16
                Argus[23].Ouput = 0;    // 0x17,     //Code 0x17
                Argus[24].Ouput = 0;    // 0x18,     //Code 0x18
                Argus[25].Ouput = 0;    // 0x19,     //Code 0x19
                Argus[26].Ouput = 0;    // 0x1A,     //(Unused)
                Argus[27].Ouput = 0;    // 0x1B,     //(Unused)
                Argus[28].Ouput = 0;    // 0x1C,     //(Unused)
                Argus[29].Ouput = 0;    // 0x1D,     //(Unused)
                Argus[30].Ouput = 0;    // 0x1E,     //(Unused)
                Argus[31].Ouput = 0;    // 0x1F,     //(Unused)
                Argus[32].Ouput = 0;    // 0x20,     //Voice ASD
                Argus[33].Ouput = 0;    // 0x21,     //VESDA
                Argus[34].Ouput = 0;    // 0x22,     //Optical
                Argus[35].Ouput = 0;    // 0x23,     //Heat
                Argus[36].Ouput = 0;    // 0x24,     //CO
                Argus[37].Ouput = 0;    // 0x25,     //IR Heat
                Argus[38].Ouput = 0;    // 0x26,     //VoC
                Argus[39].Ouput = 1;    // 0x27,     //Wireless Receiver
                Argus[40].Ouput = 1;    // 0x28,     //Wireless Transmitter
                Argus[41].Ouput = 0;    // 0x29,     //Wireless Supervision
                Argus[42].Ouput = 0;    // 0x2A,     //Fork Lift
                Argus[43].Ouput = 0;    // 0x2B,     //Smoke
                Argus[44].Ouput = 0;    // 0x2C,     //Repeater
                Argus[45].Ouput = 0;    // 0x2D,     //IR Multi
                Argus[46].Ouput = 0;    // 0x2E,     //Premium

                // Only types 1 and 2 get sensitivity 1; every other type is 0.
                Argus[1].Sensitivity = 1;    // 0x01,     //Multisensor
                Argus[2].Sensitivity = 1;    // 0x02,     //Magnetic
                Argus[3].Sensitivity = 0;    // 0x03,     //Conventional IR
                Argus[4].Sensitivity = 0;    // 0x04,     //PIR
                Argus[5].Sensitivity = 0;    // 0x05,     //IR TB
                Argus[6].Sensitivity = 0;    // 0x06,     //IR DT
                Argus[7].Sensitivity = 0;    // 0x07,     //Industrial
                Argus[8].Sensitivity = 0;    // 0x08,     //Generic Device
                Argus[9].Sensitivity = 0;    // 0x09,     //Push-button
                Argus[10].Sensitivity = 0;   // 0x0A,     //Sounder
                Argus[11].Sensitivity = 0;    // 0x0B,     //Wireless Push-button
                Argus[12].Sensitivity = 0;    // 0x0C,     //Sounder/Beacon
                Argus[13].Sensitivity = 0;    // 0x0D,     //EPS
                Argus[14].Sensitivity = 0;    // 0x0E,     //Generic Actuator
                Argus[15].Sensitivity = 0;    // 0x0F,     //Relay
                Argus[16].Sensitivity = 0;    // 0x10,     //Strobe
                Argus[17].Sensitivity = 0;    // 0x11,     //Code 0x11
                Argus[18].Sensitivity = 0;    // 0x12,     //Code 0x12
                Argus[19].Sensitivity = 0;    // 0x13,     //Code 0x13
                Argus[20].Sensitivity = 0;    // 0x14,     //Code 0x14
                Argus[21].Sensitivity = 0;    // 0x15,     //Code 0x15
                Argus[22].Sensitivity = 0;    // 0x16,     //Code 0x16
                Argus[23].Sensitivity = 0;    // 0x17,     //Code 0x17
                Argus[24].Sensitivity = 0;    // 0x18,     //Code 0x18
                Argus[25].Sensitivity = 0;    // 0x19,     //Code 0x19
                Argus[26].Sensitivity = 0;    // 0x1A,     //(Unused)
                Argus[27].Sensitivity = 0;    // 0x1B,     //(Unused)
                Argus[28].Sensitivity = 0;    // 0x1C,     //(Unused)
                Argus[29].Sensitivity = 0;    // 0x1D,     //(Unused)
                Argus[30].Sensitivity = 0;    // 0x1E,     //(Unused)
                Argus[31].Sensitivity = 0;    // 0x1F,     //(Unused)
                Argus[32].Sensitivity = 0;    // 0x20,     //Voice ASD
                Argus[33].Sensitivity = 0;    // 0x21,     //VESDA
                Argus[34].Sensitivity = 0;    // 0x22,     //Optical
                Argus[35].Sensitivity = 0;    // 0x23,     //Heat
                Argus[36].Sensitivity = 0;    // 0x24,     //CO
                Argus[37].Sensitivity = 0;    // 0x25,     //IR Heat
                Argus[38].Sensitivity = 0;    // 0x26,     //VoC
                Argus[39].Sensitivity = 0;    // 0x27,     //Wireless Receiver
                Argus[40].Sensitivity = 0;    // 0x28,     //Wireless Transmitter
                Argus[41].Sensitivity = 0;    // 0x29,     //Wireless Supervision
                Argus[42].Sensitivity = 0;    // 0x2A,     //Fork Lift
                Argus[43].Sensitivity = 0;    // 0x2B,     //Smoke
                Argus[44].Sensitivity = 0;    // 0x2C,     //Repeater
                Argus[45].Sensitivity = 0;    // 0x2D,     //IR Multi
                Argus[46].Sensitivity = 0;    // 0x2E,     //Premium
            }
            /// <summary>
            /// Same three flags for Apollo types 1 to 63; index 0 of the 64-slot array is left at
            /// defaults. Unlike the Argus table there are no per-type comments, so the index is the
            /// only key.
            /// </summary>
            private void InitApollo(ref T_TipoDevice[] Apollo)
            {
                Apollo[1].Input = 0;

                Apollo[2].Input = 1;
                Apollo[3].Input = 1;
                Apollo[4].Input = 1;
                Apollo[5].Input = 1;
                Apollo[6].Input = 1;
                Apollo[7].Input = 1;
                Apollo[8].Input = 1;
                Apollo[9].Input = 0;
                Apollo[10].Input = 1;
                Apollo[11].Input = 0;
                Apollo[12].Input = 1;
                Apollo[13].Input = 1;
                Apollo[14].Input = 1;
                Apollo[15].Input = 1;
                Apollo[16].Input = 1;
                Apollo[17].Input = 1;
                Apollo[18].Input = 1;
                Apollo[19].Input = 0;
                Apollo[20].Input = 1;
                Apollo[21].Input = 1;
                Apollo[22].Input = 0;
                Apollo[23].Input = 1;
                Apollo[24].Input = 0;
                Apollo[25].Input = 0;
                Apollo[26].Input = 1;
                Apollo[27].Input = 0;
                Apollo[28].Input = 0;
                Apollo[29].Input = 1;
                Apollo[30].Input = 1;
                Apollo[31].Input = 1;
                Apollo[32].Input = 1;
                Apollo[33].Input = 1;
                Apollo[34].Input = 0;
                Apollo[35].Input = 1;
                Apollo[36].Input = 0;
                Apollo[37].Input = 1;
                Apollo[38].Input = 1;
                Apollo[39].Input = 0;
                Apollo[40].Input = 0;
                Apollo[41].Input = 0;
                Apollo[42].Input = 0;
                Apollo[43].Input = 1;
                Apollo[44].Input = 0;
                Apollo[45].Input = 0;
                Apollo[46].Input = 0;
                Apollo[47].Input = 0;
                Apollo[48].Input = 0;
                Apollo[49].Input = 0;
                Apollo[50].Input = 0;
                Apollo[51].Input = 1;
                Apollo[52].Input = 0;
                Apollo[53].Input = 0;
                Apollo[54].Input = 0;
                Apollo[55].Input = 0;
                Apollo[56].Input = 0;
                Apollo[57].Input = 0;
                Apollo[58].Input = 0;
                Apollo[59].Input = 0;
                Apollo[60].Input = 0;
                Apollo[61].Input = 1;
                Apollo[62].Input = 0;
                Apollo[63].Input = 1;
                // Type 1 is output-only (input 0, output 1); type 43 is the kind that has input,
                // output and sensitivity all set to 1.
                Apollo[1].Ouput = 1;

                Apollo[2].Ouput = 1;
                Apollo[3].Ouput = 1;
                Apollo[4].Ouput = 0;
                Apollo[5].Ouput = 1;
                Apollo[6].Ouput = 1;
                Apollo[7].Ouput = 0;
                Apollo[8].Ouput = 1;
                Apollo[9].Ouput = 1;
                Apollo[10].Ouput = 0;
                Apollo[11].Ouput = 0;
                Apollo[12].Ouput = 0;
                Apollo[13].Ouput = 0;
                Apollo[14].Ouput = 1;
                Apollo[15].Ouput = 0;
                Apollo[16].Ouput = 0;
                Apollo[17].Ouput = 1;
                Apollo[18].Ouput = 0;
                Apollo[19].Ouput = 0;
                Apollo[20].Ouput = 1;
                Apollo[21].Ouput = 1;
                Apollo[22].Ouput = 0;
                Apollo[23].Ouput = 0;
                Apollo[24].Ouput = 0;
                Apollo[25].Ouput = 1;
                Apollo[26].Ouput = 1;
                Apollo[27].Ouput = 0;
                Apollo[28].Ouput = 0;
                Apollo[29].Ouput = 1;
                Apollo[30].Ouput = 0;
                Apollo[31].Ouput = 0;
                Apollo[32].Ouput = 1;
                Apollo[33].Ouput = 1;
                Apollo[34].Ouput = 0;
                Apollo[35].Ouput = 1;
                Apollo[36].Ouput = 0;
                Apollo[37].Ouput = 1;
                Apollo[38].Ouput = 1;
                Apollo[39].Ouput = 0;
                Apollo[40].Ouput = 0;
                Apollo[41].Ouput = 0;
                Apollo[42].Ouput = 0;
                Apollo[43].Ouput = 1;
                Apollo[44].Ouput = 0;
                Apollo[45].Ouput = 0;
                Apollo[46].Ouput = 0;
                Apollo[47].Ouput = 0;
                Apollo[48].Ouput = 0;
                Apollo[49].Ouput = 1;
                Apollo[50].Ouput = 0;
                Apollo[51].Ouput = 0;
                Apollo[52].Ouput = 0;
                Apollo[53].Ouput = 0;
                Apollo[54].Ouput = 0;
                Apollo[55].Ouput = 0;
                Apollo[56].Ouput = 0;
                Apollo[57].Ouput = 0;
                Apollo[58].Ouput = 0;
                Apollo[59].Ouput = 0;
                Apollo[60].Ouput = 0;
                Apollo[61].Ouput = 1;
                Apollo[62].Ouput = 0;
                Apollo[63].Ouput = 0;
                // Sensitivity is 1 only for types 35, 37, 38, 43, 51, 57 and 61.
                Apollo[1].Sensitivity = 0;

                Apollo[2].Sensitivity = 0;
                Apollo[3].Sensitivity = 0;
                Apollo[4].Sensitivity = 0;
                Apollo[5].Sensitivity = 0;
                Apollo[6].Sensitivity = 0;
                Apollo[7].Sensitivity = 0;
                Apollo[8].Sensitivity = 0;
                Apollo[9].Sensitivity = 0;
                Apollo[10].Sensitivity = 0;
                Apollo[11].Sensitivity = 0;
                Apollo[12].Sensitivity = 0;
                Apollo[13].Sensitivity = 0;
                Apollo[14].Sensitivity = 0;
                Apollo[15].Sensitivity = 0;
                Apollo[16].Sensitivity = 0;
                Apollo[17].Sensitivity = 0;
                Apollo[18].Sensitivity = 0;
                Apollo[19].Sensitivity = 0;
                Apollo[20].Sensitivity = 0;
                Apollo[21].Sensitivity = 0;
                Apollo[22].Sensitivity = 0;
                Apollo[23].Sensitivity = 0;
                Apollo[24].Sensitivity = 0;
                Apollo[25].Sensitivity = 0;
                Apollo[26].Sensitivity = 0;
                Apollo[27].Sensitivity = 0;
                Apollo[28].Sensitivity = 0;
                Apollo[29].Sensitivity = 0;
                Apollo[30].Sensitivity = 0;
                Apollo[31].Sensitivity = 0;
                Apollo[32].Sensitivity = 0;
                Apollo[33].Sensitivity = 0;
                Apollo[34].Sensitivity = 0;
                Apollo[35].Sensitivity = 1;
                Apollo[36].Sensitivity = 0;
                Apollo[37].Sensitivity = 1;
                Apollo[38].Sensitivity = 1;
                Apollo[39].Sensitivity = 0;
                Apollo[40].Sensitivity = 0;
                Apollo[41].Sensitivity = 0;
                Apollo[42].Sensitivity = 0;
                Apollo[43].Sensitivity = 1;
                Apollo[44].Sensitivity = 0;
                Apollo[45].Sensitivity = 0;
                Apollo[46].Sensitivity = 0;
                Apollo[47].Sensitivity = 0;
                Apollo[48].Sensitivity = 0;
                Apollo[49].Sensitivity = 0;
                Apollo[50].Sensitivity = 0;
                Apollo[51].Sensitivity = 1;
                Apollo[52].Sensitivity = 0;
                Apollo[53].Sensitivity = 0;
                Apollo[54].Sensitivity = 0;
                Apollo[55].Sensitivity = 0;
                Apollo[56].Sensitivity = 0;
                Apollo[57].Sensitivity = 1;
                Apollo[58].Sensitivity = 0;
                Apollo[59].Sensitivity = 0;
                Apollo[60].Sensitivity = 0;
                Apollo[61].Sensitivity = 1;
                Apollo[62].Sensitivity = 0;
                Apollo[63].Sensitivity = 0;
            }
            /// <summary>
            /// Delegates the fill to Database, passing 0 as its second argument; the array is
            /// filled in place.
            /// </summary>
            private void initEventCodeSIAIP(ref T_SIAIP_CODE[] SIAIP)
            {
                Database.LoadEventSIAIPCODE(ref SIAIP,0);
            }
            /// <summary>
            /// Same pattern as initEventCodeSIAIP for the Contact ID code table.
            /// </summary>
            private void initEventCodeContactID(ref T_CONTCATID_CODE[] ContactID)
            {
                Database.LoadEventContactID(ref ContactID,0);
            }
            /// <summary>
            /// After loading, the last of the 162 entries gets a location suffix appended, but only
            /// when its id is 117; otherwise the loaded text is left as is.
            /// </summary>
            private void initTIMES_ZONES(ref T_TIMES_ZONES[] Times_Zones )
            {
                Database.LoadTimesZones(ref Times_Zones,0);
                if(Times_Zones[161].ID_TIMES_ZONES == 117)
                    Times_Zones[161].LOCATION += " Asia(Jerusalem)";
            }
           
        }
        #endregion

        #region GENERIC TOOLS
        #region CANALI COMUNICAZIONE
        #region X struttura public clase

        /// <summary>
        /// Has no fields, so an instance carries no data.
        /// </summary>
        public class T_PointState
        {
            public T_PointState()
            {
            }

        }
        /// <summary>
        /// One drawn map with its placed objects, buttons and links.
        /// </summary>
        public class T_LanMap
        {
            public int Id;
            public string Label;
            public string ImgFileName;
            public byte[] FileData;
            public List<T_LanMap_Object> LanObj;
            public List<T_LanMap_Button> LanBtn;
            public List<T_LanMap_Link> LanLink;  

            /// <summary>
            /// A null or empty label becomes "Map " plus the id, so id 3 gives "Map 3". FileData
            /// starts null and all three lists start empty and non-null.
            /// </summary>
            public T_LanMap(int Id, string ImgFileName, string label = null) 
            {
                this.Id = Id;
                this.ImgFileName = ImgFileName;
                if (string.IsNullOrEmpty(label))
                    Label = "Map " + Id;
                else
                    Label = label;

                FileData = null;

                LanObj = new List<T_LanMap_Object>();
                LanBtn = new List<T_LanMap_Button>();
                LanLink = new List<T_LanMap_Link>();

            }
        }

        /// <summary>
        /// Shared base for items placed on a map; each derived constructor sets Rect to a zero
        /// rectangle and typePanel to 1.
        /// </summary>
        public class T_LanMap_Marker
        {
            public int Id;
            public string Label;
            public string ImgFileName;
            public byte[] FileData;
            public T_LanMap_Size Rect;
            public int typePanel;

            public T_LanMap_Marker()
            {
            }
        }

        public class T_LanMap_Object : T_LanMap_Marker
        {
            public int Type;
            public int Counter;
            public int Loop;
            public int Panel;
            public int Classe;
            public int LinkMap;
            /// <summary>
            /// Hides the base string field with an array. Code that goes through a T_LanMap_Marker
            /// reference sees the base field, which this constructor leaves null.
            /// </summary>
            public new string[] ImgFileName;

            /// <summary>
            /// num_state sets how many image slots exist, six by default, all initially null.
            /// LinkMap and Classe start at -1 rather than 0.
            /// </summary>
            public T_LanMap_Object(int id, int type, int panel, int counter, int loop, string label, int num_state=6) 
            {
                Id = id;
                ImgFileName = new string[num_state];
                Label = label;
                FileData = null;
                Type = type;
                Counter = counter;
                Loop = loop;
                Panel = panel;
                LinkMap = -1;
                Classe = -1;
                Rect = new T_LanMap_Size();
                typePanel = 1;
            }

         

            /// <summary>
            /// Loop packs two values: the remainder by 2 is the loop and the quotient is the
            /// module. With Loop 5, getRealLoop gives 1 and getRealModule gives 2; with Loop 0 both
            /// give 0.
            /// </summary>
            public int getRealLoop()
            {   //il loop può andare da 0 a 5: 0,1  circuiti a loop modulo, 2 modulo su circuiti loop, 3 input, 4,5 - output
                return Loop % 2;
            }
            /// <summary>
            /// Integer division, so odd and even Loop values that share a quotient (4 and 5) return
            /// the same module.
            /// </summary>
            public int getRealModule()
            {
                return Loop / 2;

            }
        }

        public class T_LanMap_Button : T_LanMap_Marker
        {
            public int Action;
            public int Counter;
            public int Type;
            public int Panel;
            public int Loop;

            /// <summary>
            /// loop is optional and defaults to -1. No image name or file data is set, so drawing
            /// code must handle null ImgFileName and FileData.
            /// </summary>
            public T_LanMap_Button(int action, int type, int counter, int panel, string label, int loop = -1) 
            {
                Action = action;
                Label = label;
                Counter = counter;
                Type = type;
                Panel = panel;
                Loop = loop;
                ImgFileName = null;
                FileData = null;
                Rect = new T_LanMap_Size();
                typePanel = 1;
            }
        }

        public class T_LanMap_Link : T_LanMap_Marker
        {
            public int Counter;

            /// <summary>
            /// Counter starts at -1 and Label as an empty string; image and file data are null.
            /// </summary>
            public T_LanMap_Link()
            {
                ImgFileName = null;
                FileData = null;
                Counter = -1;
                Rect = new T_LanMap_Size();
                Label = "";
                typePanel = 1;
            }
        }
        /// <summary>
        /// Unsigned 16-bit position and size, so each value lies between 0 and 65535; the
        /// constructor zeroes all four.
        /// </summary>
        public class T_LanMap_Size
        {
            public ushort x;
            public ushort y;
            public ushort width;
            public ushort height;

            public T_LanMap_Size()
            {
                x = 0;
                y = 0;
                width = 0;
                height = 0;

            }
        }

        /// <summary>
        /// Pairs a file name with a relative path.
        /// </summary>
        public struct File2Zip { public string NomeFile; public string RelPath; }

        #endregion
        #endregion

        //////////////   DEVICE
        #region ELEMENTI ARGUS
        #region X struttura public clase
       
        public struct T_16_IO_ModulePrg
        {
            /// <summary>
            /// As with the other structs below, the array fields start null in a default instance
            /// and must be allocated before use.
            /// </summary>
            public T_BoardCfg BoardCfg;
            public Byte CanChannel;
            public T_CommonLinePrg[] LinePrg;
            public T_NacPattern[] Pattern;
            public Byte Arbitraggio;
        }

        #endregion
        #endregion

        //3M
        #region AZIONI
        #region X struttura public clase

        public struct T_ActionElement
        {
            /// <summary>
            /// One action step: How, What, a T_Where target and a 16-bit For value.
            /// </summary>
            public byte How;
            public byte What;
            public T_Where Where;
            public UInt16 For;
        }
        /// <summary>
        /// Same as T_ActionElement plus a ZonesMask byte array, which starts null in a default
        /// instance.
        /// </summary>
        public struct T_ActionElementIAS
        {
            public byte How;
            public byte What;
            public T_Where Where;
            public UInt16 For;
            public byte[] ZonesMask;
        }

        public struct T_ActionIASPRG
        {
            public T_ActionElementIAS ActionElement;
            /// <summary>
            /// ByValTStr with SizeConst 20 marshals into a fixed 20-character buffer that includes
            /// the terminator, so longer labels are truncated when marshalled.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public byte Cluster;
            public byte Panel;
            /// <summary>
            /// A 16-bit index stored alongside the action; this code does not interpret it.
            /// </summary>
            public UInt16 NextAction;
        }


        public struct T_ActionList
        {
            /// <summary>
            /// Two levels of arrays, list to groups to T_ActionPRG entries; each level starts null
            /// and is sized by whoever allocates it.
            /// </summary>
            public T_ActionOfAction[] ActionOfAction;
        }

        public struct T_ActionOfAction
        {
            public T_ActionPRG[] Action;
        }

        public struct T_ActionPRG
        {
            public T_ActionElement ActionElement;
            /// <summary>
            /// Same fixed 20-character marshalled label as T_ActionIASPRG.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Label;
            public byte Cluster;
            public byte Panel;
            public UInt16 NextAction;
        }
        #endregion
        #endregion

        //7M
        #region INDIRIZZARIO

        public struct T_Address
        {
            /// <summary>
            /// Address, CodCliente and Key are byte arrays sized by whoever fills them. Port is
            /// unsigned 16-bit (0 to 65535).
            /// </summary>
            public string Label;
            public byte Tipo;

            public byte[] Address;

            public byte[] CodCliente;
            public UInt16 Port;
            public byte Encryption;
            public byte[] Key;
            public byte BackupByDialIdx;

        }

        public struct T_AddressBook
        {
            /// <summary>
            /// Recipients array starts null until allocated.
            /// </summary>
            public T_Address[] Recipient;
        }

        #endregion

       

            #region Amplifier
        #region X struttura public clase
        public struct T_AmpBoardParams
        {
            public byte Level20Khz;
            public byte Mode;
            public T_ImpedanceControl ImpedanceControl;

            /// <summary>
            /// Volume and BckVolume are byte arrays, so each entry lies between 0 and 255;
            /// Equalizer starts null too.
            /// </summary>
            public byte[] Volume;

            public byte[] BckVolume;
            public byte IgnoreOpenTimeout;
            public UInt16 Zone;
            public byte LocalAuxPriority;
            public T_Fan Fan;
            public T_Equalizer[] Equalizer;
        }
        #endregion

        #endregion

      
        
        #region Apollo
        #region X struttura public clase

        public struct T_ApolloPhy
        {
            /// <summary>
            /// Ten 16-bit timing-style values plus two byte levels; the units are not stated here.
            /// </summary>
            public UInt16 TI;
            public UInt16 TP;
            public UInt16 TN;
            public UInt16 T1;
            public UInt16 T0;
            public UInt16 TW;
            public UInt16 TR;
            public UInt16 TEX;
            public UInt16 Vp;
            public UInt16 V2p;
            public Byte VHigh;
            public Byte VLow;
        }

        #endregion
        #endregion

        #region Argus
        #region X struttura public clase

        public struct T_ArgusPhy
        {
            /// <summary>
            /// Same layout idea as T_ApolloPhy, with separate high levels for quiet and alarm
            /// states.
            /// </summary>
            public UInt16 TH1;
            public UInt16 TH0;
            public UInt16 TL1;
            public UInt16 TL0;
            public UInt16 THI;
            public UInt16 TD;
            public UInt16 TM;
            public UInt16 TS;
            public UInt16 TRES;
            public UInt16 TRESH;
            public UInt16 Vp;
            public Byte VHighQuiet;
            public Byte VHighAlarm;
            public Byte VLow;
        }

        #endregion
        #endregion

        #region VOCE
        #region X struttura public clase

        /// <summary>
        /// Identifies a message by a panel byte and a message byte.
        /// </summary>
        public struct T_AudioMessage
        {
            public byte Panel;
            public byte Message;
        }

        public struct T_AudioSectorPrg
        {
            /// <summary>
            /// Marshalled label buffer of 21 characters including the terminator.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 21)]
            public string Label;

            public byte[] AudioZoneMask;
        }

        public struct T_AudioServer
        {
            /// <summary>
            /// AddressList holds unsigned 32-bit values and starts null until allocated.
            /// </summary>
            public uint[] AddressList;
            public byte MaxStreamPriority;
            public byte Enrolled;
            public byte UseList;
        }

        public struct T_AudioSourcePanelPrg
        {
            public string Label;
            public T_AudioSourcePanelPrgFlags Flags;
            public byte Priority;
        }

        public struct T_AudioSourcePanelPrgFlags
        {
            public byte Enrolled;
        }

        public struct T_AudioZoneFlagsPrg
        {
            public byte EmergShortcut;
        }

        public struct T_AudioZonePrg
        {
            /// <summary>
            /// Same 21-character marshalled label limit as T_AudioSectorPrg.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 21)]
            public string Label;

            public T_AudioZoneScenario[] AudioZoneScenario;

            /// <summary>
            /// Stored as a byte rather than a bool; this code does not set or read it.
            /// </summary>
            public byte isWriteModify;

        }
        public struct T_AudioZoneScenario
        {
            /// <summary>
            /// Each scenario names three messages (evacuation, alert and staff alert), each as a
            /// panel and message pair.
            /// </summary>
            public T_AudioMessage EvacuationMessages;
            public T_AudioMessage AlertMessages;
            public T_AudioMessage StaffAlertMessages;
        }

        #endregion 
        #endregion
        #endregion
    }
}
