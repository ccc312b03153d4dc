/*
 * Builds JSON requests for a cloud service, sends them over HTTP and maps the typed replies to
 * status codes for the panel tool. CompilaJSon_Req turns a ParGen bag into the request object for
 * one named method and serializes it. The EseguiOpCloud family then sends that text, either
 * substituted into a GET URL template or posted as a req form field, and deserializes the reply.
 * The high-level methods chain those two steps for login, device listing, quota, handle open/close
 * and direct read, write and command. Direct calls share a caller-held handle passed by ref, which
 * is reopened when the server reports an invalid handle or session.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NLog;
namespace PanelAnchise
{
    /// <summary>
    /// The instance keeps little state of its own: the shared ser field, the two client-name
    /// strings and the buffer limits at the end. Token and handle belong to the caller and are
    /// passed in on every call, and the direct methods hand an updated handle back through ref.
    /// Most high-level methods return byte 0 for success and 1 for failure. GetDeviceCSS and the
    /// handle methods instead return the server status unchanged.
    /// </summary>
    public class MyCloud
    {                
        //***********************************
        //INIZIO DEFINIZIONI PARAMETRI MSG JSON
        //***********************************
        public class ParGen
        {
            /// <summary>
            /// ParGen carries no DataContract and is never serialized itself. The high-level
            /// methods fill it, and CompilaJSon_Req copies only the fields its chosen case needs
            /// into the wire objects, so fields a case ignores never reach the JSON. Handle is the
            /// direct-session handle returned by DirectOpen and sent with every handle-based
            /// request.
            /// </summary>
            public string Handle;
            /// <summary>
            /// IdCentrale feeds Params.DeviceId in the RAWREAD, RAWWRITE and PRIMECOMMAND cases.
            /// The separate DeviceId field below feeds only DIRECTOPEN. A caller must fill the one
            /// its method reads, or the request goes out with 0.
            /// </summary>
            public Int32 IdCentrale;
            public Int32 DeviceId;
            /// <summary>
            /// The start address is copied unchanged into the Address member of the read and write
            /// parameter objects. Its UInt64 type lets it hold any value the callers pass as
            /// AddrStart.
            /// </summary>
            public UInt64 Address;
            /// <summary>
            /// NumByte becomes Num in every read and write request. For reads the reply length
            /// decides how many bytes are copied back, not this value.
            /// </summary>
            public Int32 NumByte;
            /// <summary>
            /// Dev and DevNum go to Dev and DevNum in the raw read and write cases. In the
            /// DirectFire cases they are renamed to DevType and Panel.
            /// </summary>
            public Int32 Dev;
            public Int32 DevNum;
            public string Username;
            public string Password;
            public string ClientId;
            public string ClientName;
            public string ClientInfo;
            public Int32 Brand;  //0 PREVIDIA
            /// <summary>
            /// Token is the session token from Login. Every case except REGISTERCLIENT,
            /// AuthenticateUser, licenses/request and TEST copies it into the envelope.
            /// </summary>
            public string Token;
            /// <summary>
            /// The high-level methods fill this through Base64Encode2String, so it is already
            /// Base64 and URL-encoded when CompilaJSon_Req copies it into Data.
            /// </summary>
            public string DataBase64;
            /// <summary>
            /// Comamnd becomes Par_CMD.Command for PRIMECOMMAND and CommandSw for DIRPRIMECOMMAND,
            /// DIRFIRESEND and the DirectFire cases. Because ParGen is never serialized, its
            /// spelling does not reach the wire.
            /// </summary>
            public Int32 Comamnd;
            /// <summary>
            /// RespLen is copied only by PRIMECOMMAND and DIRPRIMECOMMAND. Every other case leaves
            /// the reply length out of its parameters.
            /// </summary>
            public Int32 RespLen;
            /// <summary>
            /// Op and MTU use 0 for "not given". read_d and write_d and their _OLD forms only set
            /// them when the caller's string is non-empty.
            /// </summary>
            public Int32 Op;
            public Int32 MTU;
            /// <summary>
            /// Role and Brand are copied only into Par_LOGIN by the REGISTERCLIENT case. Login sets
            /// both to fixed values.
            /// </summary>
            public Int32 Role;
            /// <summary>
            /// Serial is used only by GETDEVICECSS, where it becomes Par_CSS.Serial.
            /// </summary>
            public string Serial;
            public Int32 SkipEvents;
            /// <summary>
            /// Ram is copied into Par_DirectFireRead.Ram for both DirectFire cases. The public
            /// methods take it as a byte, so its values fall in 0 to 255.
            /// </summary>
            public Int32 Ram;
        }        

        //Risposta LOGIN
        [DataContract]
        public class Par_Ret_LOGIN      //campi risposta login
        {
            /// <summary>
            /// Par_Ret_LOGIN is the payload of a successful RegisterClient reply, deserialized as
            /// Response_Parameters_LOGIN.Data. Login reads only Token from it. The internal fields
            /// are still filled because DataContractJsonSerializer binds non-public members marked
            /// [DataMember].
            /// </summary>
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Firstname;
            [DataMember]
            internal string Lastname;
            [DataMember]
            internal string Company;
            [DataMember]
            internal string Email;
            [DataMember]
            internal string Language;
            [DataMember]
            internal string Role;      
        }
        public class CentraliAssociateCloud
        {
            /// <summary>
            /// CentraliAssociateCloud is a plain result row, without serializer attributes, built
            /// by LeggiCentraliCliente from one matching Par_Ret_DEV. IdCentrale takes the device
            /// Id, and the other members are copied field by field under the same names.
            /// </summary>
            public Int32    IdCentrale;
            public string   Name;
            public string   ModelFamily;
            public string   ModelNumber;
            public string   Timezone;
            public string   Hornet;
            public string   CmdVersion;
            public string   SerialNumber;
            public string   PanelGatewayName;
        }
        //Risposta QUOTA
        [DataContract]
        public class Par_Ret_QUOTA      //campi risposta quota
        {
            /// <summary>
            /// These integers come from the Data object of a GetConfigurationQuotaUsage reply.
            /// LeggiQuotaInstallatore derives its used figure from QuotaUsed and BackupQuota
            /// together.
            /// </summary>
            [DataMember]
            internal int QuotaAssigned;
            [DataMember]
            internal int QuotaUsed;
            [DataMember]
            internal int BackupQuota;
            [DataMember]
            internal int BackupQuotaFire;
            [DataMember]
            internal int BackupQuotaIntrusion;
        }
        //Risposta CSS
        [DataContract]
        public class Par_Ret_CSS      //campi risposta CSS
        {
            /// <summary>
            /// This one-string payload matches the Data shape of a GetDeviceCSS reply.
            /// </summary>
            [DataMember]
            internal string CSS;            
        }
        //Risposta DEV
        [DataContract]
        public class Par_Ret_DEV      //campi risposta dev
        {
            /// <summary>
            /// Par_Ret_DEV is one element of the Data array in a GetFireDevices reply. Id and
            /// Compliant are numbers. Everything else, including dates, coordinates and status
            /// flags, is kept as the text the server sends. LeggiCentraliCliente filters on
            /// ModelFamily and ModelNumber, sorts by Name and copies a subset into
            /// CentraliAssociateCloud.
            /// </summary>
            [DataMember]
            internal int    Id;                
            [DataMember]
            internal string Name;           
            [DataMember]
            internal string SerialNumber;          
            [DataMember]
            internal string ModelFamily;          
            [DataMember]
            internal string ModelNumber;           
            [DataMember]
            internal string FirmwareVersionMajor;
            [DataMember]
            internal string FirmwareVersionMinor;            
            [DataMember]
            internal string Language;                 
            [DataMember]
            internal int Compliant;
            [DataMember]
            internal string TZOffset;
            [DataMember]
            internal string Faults;           
            [DataMember]
            internal string Distributor;         
            [DataMember]
            internal string CSS;            
            [DataMember]
            internal string ControlledBy;            
            [DataMember]
            internal string BlockUserBinding;            
            [DataMember]
            internal string InstReqPending;            
            [DataMember]
            internal string Master;            
            [DataMember]
            internal string Enabled;           
            [DataMember]
            internal string EnrollDate;           
            [DataMember]
            internal string Site;           
            [DataMember]
            internal string Address;           
            [DataMember]
            internal string Locality;           
            [DataMember]
            internal string PostalCode;           
            [DataMember]
            internal string Province;           
            [DataMember]
            internal string Country;           
            [DataMember]
            internal string Contact;           
            [DataMember]
            internal string Description;           
            [DataMember]
            internal string Lat;           
            [DataMember]
            internal string Lng;           
            [DataMember]
            internal string CustomerId;           
            [DataMember]
            internal string AlarmEventId;           
            [DataMember]
            internal string AlarmEventDate;          
            [DataMember]
            internal string AlarmEventDescription;          
            [DataMember]
            internal string FaultEventId;          
            [DataMember]
            internal string FaultEventDate;          
            [DataMember]
            internal string FaultEventDescription;        
            [DataMember]
            internal string MaintEventId;
            [DataMember]
            internal string MaintEventDate;        
            [DataMember]
            internal string MaintEventDescription;            
            [DataMember]
            internal string NetworkStatus;          
            [DataMember]
            internal string PrimaryChannel;           
            [DataMember]
            internal string PrimaryIPAddress;           
            [DataMember]
            internal string SecondaryChannel;           
            [DataMember]
            internal string SecondaryIPAddress;           
            [DataMember]
            internal string LastCommunicationDate;           
            [DataMember]
            internal string Timezone;           
            [DataMember]
            internal string Hornet;           
            [DataMember]
            internal string CmdVersion;           
            [DataMember]
            internal string PanelGatewayName;           
        }
        //Risposta Direct Open        
        [DataContract]
        public class Par_Ret_DIRECTOPEN      //campi risposta DIRECTOPEN
        {
            [DataMember]
            internal string Handle;            
        }
        //Risposta Direct Get Open Handles        
        [DataContract]
        public class Par_Ret_DIRECTGETOPENHANDLES      //campi risposta DIRECTGETOPENHANDLES
        {
            /// <summary>
            /// This is one element of the Data array in a DirectGetOpenHandles reply. Both the
            /// handle and the device id arrive as strings.
            /// </summary>
            [DataMember]
            internal string Handle;
            [DataMember]
            internal string DeviceID;            
        }
        public class OpenHandles
        {
            /// <summary>
            /// OpenHandles mirrors Par_Ret_DIRECTGETOPENHANDLES as a plain public class, without
            /// serializer attributes.
            /// </summary>
            public string Handle;
            public string DeviceID;           
        }

        //Par_DIRECTCLOSE
        [DataContract]
        public class Par_DIRECTCLOSE      //campi richiesta DIRECTCLOSE
        {
            /// <summary>
            /// The handle to close is the only parameter DirectClose sends.
            /// </summary>
            [DataMember]
            internal string Handle;
        }
        //Par_DIRECTOPEN
        [DataContract]
        public class Par_DIRECTOPEN      //campi richiesta DIRECTOPEN
        {
            /// <summary>
            /// DirectOpen fills this from ParGen.DeviceId, which holds the panel id string after
            /// Convert.ToInt32.
            /// </summary>
            [DataMember]
            internal Int32 DeviceId;
        }
        //Par_DIRECTPARFIREREAD
        [DataContract]
        public class Par_DirectFireRead      //campi richiesta Direct Fire Read
        {
            /// <summary>
            /// Par_DirectFireRead serves both DirectFireRead and DirectFireWrite. For reads Data
            /// stays null and is serialized as null. For writes it carries the URL-encoded Base64
            /// payload.
            /// </summary>
            [DataMember]
            internal string Handle;
            [DataMember]
            internal UInt64 Address;
            /// <summary>
            /// Panel is filled from ParGen.DevNum and DevType from ParGen.Dev, so the Panel and
            /// Device arguments of the DirectFire methods arrive here under these names.
            /// </summary>
            [DataMember]
            internal Int32 Panel;
            [DataMember]
            internal Int32 Num;
            [DataMember]
            internal Int32 DevType;
            [DataMember]
            internal Int32 Ram;
            [DataMember]
            internal Int32 CommandSw;
            [DataMember]
            internal string Data;
        }

        //Par_READ
        [DataContract]
        public class Par_READ      //campi richiesta read cloud
        {
            /// <summary>
            /// Par_READ addresses the panel by numeric DeviceId, taken from ParGen.IdCentrale,
            /// instead of by handle. It is used only by the RAWREAD case.
            /// </summary>
            [DataMember]
            internal Int32 DeviceId;
            [DataMember]
            internal UInt64 Address;
            [DataMember]
            internal Int32 Num;
            [DataMember]
            internal Int32 Dev;
            [DataMember]
            internal Int32 DevNum;
            [DataMember]
            internal Int32 Op;
            [DataMember]
            internal Int32 MTU;
            /// <summary>
            /// CompilaJSon_Req always sets Source to 1 for RAWREAD and RAWWRITE. No caller argument
            /// changes it.
            /// </summary>
            [DataMember]
            internal Int32 Source;

        }
        //Par_DIREAD
        [DataContract]
        public class Par_DIREAD      //campi richiesta read cloud
        {
            /// <summary>
            /// Par_DIREAD is the handle-based counterpart of Par_READ. It has no DeviceId, MTU or
            /// Source, because the open handle already names the panel.
            /// </summary>
            [DataMember]
            internal string Handle;
            [DataMember]
            internal UInt64 Address;
            [DataMember]
            internal Int32 Num;
            [DataMember]
            internal Int32 Dev;
            [DataMember]
            internal Int32 DevNum;
            [DataMember]
            internal Int32 Op;
        }
        //Par_WRITE
        [DataContract]
        public class Par_WRITE      //campi richiesta write cloud
        {
            /// <summary>
            /// Par_WRITE is the device-id based write used by write_d_OLD. It carries the same
            /// addressing as Par_READ plus the Data payload.
            /// </summary>
            [DataMember]
            internal Int32 DeviceId;
            [DataMember]
            internal UInt64 Address;
            [DataMember]
            internal Int32 Num;
            [DataMember]
            internal Int32 Dev;
            [DataMember]
            internal Int32 DevNum;
            [DataMember]
            internal string Data;
            [DataMember]
            internal Int32 Op;
            [DataMember]
            internal Int32 MTU;
            [DataMember]
            internal Int32 Source;

        }
        //Par_DIRWRITE
        [DataContract]
        public class Par_DIRWRITE      //campi richiesta write direct cloud
        {
            /// <summary>
            /// Par_DIRWRITE is the handle-based write used by write_d, serialized under the method
            /// name DirectPrimeWrite.
            /// </summary>
            [DataMember]
            internal string Handle;
            [DataMember]
            internal UInt64 Address;
            [DataMember]
            internal Int32 Num;
            [DataMember]
            internal Int32 Dev;
            [DataMember]
            internal Int32 DevNum;
            [DataMember]
            internal Int32 Op;
            [DataMember]
            internal string Data;
        }

        //Par_CMD
        [DataContract]
        public class Par_CMD      //campi richiesta comando cloud
        {
            /// <summary>
            /// Par_CMD is the device-id based command used by PrimeCommand_OLD. RespLen and Data
            /// come from the caller, and Data is already URL-encoded Base64.
            /// </summary>
            [DataMember]
            internal Int32 DeviceId;            
            [DataMember]
            internal Int32 Command;          
            [DataMember]
            internal Int32 RespLen;
            [DataMember]            
            internal string Data;
        }
        //Par_DIRECTCMD
        [DataContract]
        public class Par_DIRECTCMD      //campi richiesta comando cloud
        {
            /// <summary>
            /// Par_DIRECTCMD is shared by DIRPRIMECOMMAND and DIRFIRESEND. Only the first fills
            /// RespLen, so DirectFireSend requests carry 0 there.
            /// </summary>
            [DataMember]
            internal string Handle;
            [DataMember]
            internal Int32 CommandSw;
            [DataMember]
            internal Int32 RespLen;
            [DataMember]            
            internal string Data;
        }

        //Par_LOGIN
        [DataContract]
        public class Par_LOGIN      //campi richiesta LOGIN
        {
            /// <summary>
            /// The REGISTERCLIENT case URL-encodes Username and Password before storing them. Login
            /// has already doubled any backslashes with EscpeSeq.
            /// </summary>
            [DataMember]
            internal string Username;            
            [DataMember]
            internal string Password;            
            [DataMember]
            internal string ClientId;            
            [DataMember]
            internal string ClientName;            
            [DataMember]
            internal string ClientInfo;
            [DataMember]
            internal Int32 Role;
            [DataMember]           
            internal Int32 Brand;

        }        
        //Par_CSS
        [DataContract]
        public class Par_CSS      //campi richiesta CSS
        {
            /// <summary>
            /// Serial is the panel serial number GetDeviceCSS asks about.
            /// </summary>
            [DataMember]
            internal string Serial;           

        }
        //***********************************
        //INIZIO REQUEST PARAMETERS
        //***********************************
        //Request Parameters per Lettura (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_READ
        {
            /// <summary>
            /// This is the common envelope shape shared by most request types. Node, Name and
            /// ClientIP go out empty, Method names the server operation, Token and ClientId
            /// identify the session, and Params holds the operation data. RAWREAD never sets
            /// Context, so it is serialized as null. DataContractJsonSerializer writes members in
            /// alphabetical order, not in declaration order.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_READ Params;
            
        }
        //Request Parameters per Lettura (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_DIREAD
        {
            /// <summary>
            /// This is the envelope for DIRAWREAD. Like RAWREAD it leaves Context null.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_DIREAD Params;

        }
        //Request Parameters per DirectFIreRead (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_DirectFireRead
        {
            /// <summary>
            /// This envelope is used for both DirectFireRead and DirectFireWrite. Both set Context
            /// to "fire".
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_DirectFireRead Params;

        }

        //Request Parameters per Scrittura (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_WRITE
        {
            /// <summary>
            /// This is the envelope for RAWWRITE. The data payload sits inside Params.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_WRITE Params;

        }
        //Request Parameters per Scrittura (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_DIRWRITE
        {
            /// <summary>
            /// This is the envelope for DIRAWWRITE, the handle-based write.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_DIRWRITE Params;

        }
        //Request Parameters per invio comando (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_CMD
        {
            /// <summary>
            /// This is the envelope for PRIMECOMMAND, the device-id based command.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_CMD Params;


        }
        //Request Parameters per invio comando (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters__DIRECTCMD
        {
            /// <summary>
            /// Both DIRPRIMECOMMAND and DIRFIRESEND use this envelope. Only DIRFIRESEND sets
            /// Context to "fire".
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_DIRECTCMD Params;


        }




        //Request Parameters Iscrizione (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_LOGIN
        {
            /// <summary>
            /// The login envelope has no Token member, because the token is what RegisterClient
            /// returns. ClientId appears both here and inside Params.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;           
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal string Context;
            [DataMember]
            internal Par_LOGIN Params;

        }
        //Request Parameters quota (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_QUOTA
        {
            /// <summary>
            /// The quota request has no Params. Token, ClientId and Context "fire" are all the
            /// server receives.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
        }
        //Request Parameters per CSS 
        [DataContract]
        public class Request_Parameters_CSS
        {
            /// <summary>
            /// This is the envelope for GETDEVICECSS. It is the only one where Name is set to a
            /// non-empty fixed value.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_CSS Params;
         }
        //Request Parameters per DIRECTOPEN
        [DataContract]
        public class Request_Parameters_DIRECTOPEN
        {
            /// <summary>
            /// This is the envelope for DirectOpen. Params carries the numeric DeviceId.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
           
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_DIRECTOPEN Params;
        }
        //Request Parameters per DIRECTGETOPENHANDLES
        [DataContract]
        public class Request_Parameters_DIRECTGETOPENHANDLES
        {
            /// <summary>
            /// This request has no Params. It asks for the handles open for the session named by
            /// Token and ClientId.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
        }
        //Request Parameters per DIRECTCLOSEALLHANDLES
        [DataContract]
        public class Request_Parameters_DIRECTCLOSEALLHANDLES
        {
            /// <summary>
            /// This request has no Params either. Context is set to "fire".
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
        }
        //Request Parameters per DIRECTCLOSE
        [DataContract]
        public class Request_Parameters_DIRECTCLOSE
        {
            /// <summary>
            /// This is the envelope for DirectClose. Params names the single handle to release.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal Par_DIRECTCLOSE Params;
        }
        //Request Parameters per dev
        [DataContract]
        public class Request_Parameters_DEV
        {
            /// <summary>
            /// SkipEvents sits on the envelope itself rather than inside Params, and GETDEVICES
            /// always sends 1.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string Method;
            [DataMember]
            internal Int32 SkipEvents;
        }
        //Request Parameters per test jason
        [DataContract]
        public class Request_Parameters_TEST
        {
            /// <summary>
            /// This is the envelope for the TEST probe. CompilaJSon_Req sets every member to a
            /// constant, so the request never depends on caller data.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string ClientId;
            [DataMember]
            internal string Token;
            [DataMember]
            internal string Context;
            [DataMember]
            internal string Method;
            
        }
        //Request Parameters Autentica (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_AuthenticateUser
        {
            /// <summary>
            /// This envelope has no Token, ClientId or Context. The credentials in Params are its
            /// only payload.
            /// </summary>
            [DataMember]
            internal string Node;
            [DataMember]
            internal string Name;
            [DataMember]
            internal string ClientIP;
            [DataMember]
            internal string Method;
            [DataMember]
            internal Par_AUTH_USER Params;

        }
        //Par_AUTH_USER
        [DataContract]
        public class Par_AUTH_USER      //campi richiesta autenticazione
        {
            /// <summary>
            /// Par_AUTH_USER holds the URL-encoded username and password used by the
            /// AuthenticateUser case.
            /// </summary>
            [DataMember]
            internal string Username;
            [DataMember]
            internal string Password;
        }
        //Request Parameters Request License (Richiesta del client) struttura
        [DataContract]
        public class Request_Parameters_Request
        {                               
            /// <summary>
            /// This license request is flat, with no Node/Method envelope. Its lower-case member
            /// names are serialized exactly as written. Unlike AuthenticateUser and REGISTERCLIENT,
            /// its credentials are copied without URL-encoding.
            /// </summary>
            [DataMember]
            internal string Software;
            [DataMember]
            internal string Brand;
            [DataMember]
            internal string hw_identifier;
            [DataMember]
            internal string install_path;
            [DataMember]
            internal string description;
            [DataMember]
            internal string cloud_users_username;
            [DataMember]
            internal string Password;


        }
        //***********************************
        //FINE REQUEST PARAMETERS
        //***********************************
        //***********************************
        //INIZIO RESPONSE PARAMETERS
        //***********************************

        //Response test
        [DataContract]
        public class Response_Test      //status = 0 esito ok 
                                        //ErrMsg -> messaggio d'errore se status != 0
                                        //ts -> timestamp del server
        {
            /// <summary>
            /// Response_Test is the generic reply shape used by the TEST probe and by
            /// testLicenseReg. Data is a plain string.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal string Data;
        }
        //Response license
        [DataContract]
        public class Response_Parameters_LIC      //Status = "ok" esito ok 
                                        
        {
            /// <summary>
            /// Response_Parameters_LIC is the reply to the license POST. Status is text and success
            /// is the string "ok", not a number.
            /// </summary>
            [DataMember]
            internal string Status;
            [DataMember]
            internal string Message;
            [DataMember]
            internal string error;
           
        }
        //Response_Parameters_RW
        [DataContract]
        public class Response_Parameters_RW      //status = 0 esito ok 
                                                 //ErrMsg -> messaggio d'errore se status != 0
                                                 //ts -> timestamp del server

        {
            /// <summary>
            /// Response_Parameters_RW is the reply to read and write calls. For reads Data holds
            /// the Base64 bytes that Base64Decode2Byte turns back into the buffer.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;            
            [DataMember]
            internal string Data;
        }
        //Response CSS
        [DataContract]
        public class Response_Parameters_CSS      //status = 0 esito ok 
                                                  //ErrMsg -> messaggio d'errore se status != 0
                                                  //ts -> timestamp del server

        {
            /// <summary>
            /// Response_Parameters_CSS parses GetDeviceCSS replies and also DirectOpen replies,
            /// whose Data string is taken as the new handle.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal string Data;
        }

        //Response_Parameters_CMD
        [DataContract]
        public class Response_Parameters_CMD      //status = 0 esito ok 
                                                  //ErrMsg -> messaggio d'errore se status != 0
                                                  //ts -> timestamp del server

        {
            /// <summary>
            /// Response_Parameters_CMD is the reply to command calls. Data holds the Base64 answer
            /// bytes copied into bAnswer.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal string Data;
        }
        //Response_Parameters_LOGIN
        [DataContract]
        public class Response_Parameters_LOGIN      //status = 0 esito ok 
                                                    //ErrMsg -> messaggio d'errore se status != 0
                                                    //ts -> timestamp del server

        {
            /// <summary>
            /// Data is deserialized as a Par_Ret_LOGIN object. It may be absent on error, in which
            /// case it stays null.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;            
            [DataMember]
            internal Par_Ret_LOGIN Data;
        }
        //Response_Parameters_QUOTA
        [DataContract]
        public class Response_Parameters_QUOTA      //status = 0 esito ok 
                                                    //ErrMsg -> messaggio d'errore se status != 0
                                                    //ts -> timestamp del server

        {
            /// <summary>
            /// Data is deserialized as a Par_Ret_QUOTA object.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal Par_Ret_QUOTA Data;
        }
        //Response_Parameters_DEV
        [DataContract]
        public class Response_Parameters_DEV      //status = 0 esito ok 
                                                  //ErrMsg -> messaggio d'errore se status != 0
                                                  //ts -> timestamp del server

        {
            /// <summary>
            /// Data is an array of devices. If the server omits it, the field stays null.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal Par_Ret_DEV[] Data;
        }
        //Response Parameters DIRECTCLOSE
        [DataContract]
        public class Response_Parameters_DIRECTCLOSE      //status = 0 esito ok 
                                                          //ErrMsg -> messaggio d'errore se status != 0
                                                          //ts -> timestamp del server

        {
            /// <summary>
            /// The close reply carries only status, message and timestamp, with no Data.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
        }
        //Response Parameters DIRECTCLOSEALLHANDLES
        [DataContract]
        public class Response_Parameters_DIRECTCLOSEALLHANDLES      //status = 0 esito ok 
                                                                    //ErrMsg -> messaggio d'errore se status != 0
                                                                    //ts -> timestamp del server

        {
            /// <summary>
            /// The close-all reply likewise carries no Data.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
        }
        //Response Parameters DIRECTGETOPENHANDLES
        [DataContract]
        public class Response_Parameters_DIRECTGETOPENHANDLES      //status = 0 esito ok 
                                                                    //ErrMsg -> messaggio d'errore se status != 0
                                                                    //ts -> timestamp del server

        {
            /// <summary>
            /// Data is an array with one entry per open handle.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal Par_Ret_DIRECTGETOPENHANDLES[] Data;
        }
        //Response Parameters DIRECTOPEN
        [DataContract]
        public class Response_Parameters_DIRECTOPEN      //status = 0 esito ok 
                                                         //ErrMsg -> messaggio d'errore se status != 0
                                                         //ts -> timestamp del server

        {
            /// <summary>
            /// This shape matches Response_Parameters_CSS field for field. Data holds the handle
            /// string.
            /// </summary>
            [DataMember]
            internal Int32 Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal string Data;
           
            
        }
        //***********************************
        //FINE RESPONSE PARAMETERS
        //***********************************

        public DataContractJsonSerializer ser;
                
        //**
        //**INIZIO ALLOCAZIONE REQUEST PER I VARI METODI
        //**
        public String CompilaJSon_Req(String Metodo,ParGen MyParam) 
        {            
            // The switch on Metodo picks the envelope type, copies the needed ParGen fields and
            // serializes the object into stream1, which is then rewound and read back as text.
            // Metodo must match a case label exactly, including case. An unknown name leaves the
            // stream empty, so the method returns an empty string. Every case also replaces the
            // shared ser field with a serializer for its own type.
            String JSON = "";
            // stream1 collects the serializer's UTF-8 output. The StreamReader created after the
            // switch decodes it back into a string.
            MemoryStream stream1 = new MemoryStream();
            StreamReader sr;
            switch (Metodo)
            {
                // The license request sets fixed software and brand literals and takes the install
                // path from Application.StartupPath. Username and Password are copied raw, not
                // URL-encoded as in the AuthenticateUser and REGISTERCLIENT cases.
                case "licenses/request":
                    Request_Parameters_Request Rich_Request = new Request_Parameters_Request();
                    Rich_Request.Software = "PREV_STUDIO_V1";
                    Rich_Request.Brand = "PANELBRAND";                                       
                    // The hardware identifier is a fixed literal. Nothing here derives it from the
                    // machine.
                    Rich_Request.hw_identifier = "xyz:123:abc:987";
                    Rich_Request.install_path = Application.StartupPath;
                    Rich_Request.description = "";
                    Rich_Request.cloud_users_username = MyParam.Username;
                    Rich_Request.Password = MyParam.Password;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_Request));
                    ser.WriteObject(stream1, Rich_Request);
                    break;
                // AuthenticateUser sets fixed Node, Name, ClientIP and Method values and
                // URL-encodes both credentials. For example, "a b&c" becomes "a+b%26c" before
                // serialization.
                case "AuthenticateUser":
                    Request_Parameters_AuthenticateUser Rich_AuthenticateUser = new Request_Parameters_AuthenticateUser();
                    Rich_AuthenticateUser.Node = "licenses.example";
                    Rich_AuthenticateUser.Name = "licenses";
                    Rich_AuthenticateUser.ClientIP = "0.0.0.0";
                    Rich_AuthenticateUser.Method = "AuthenticateUser";
                    Rich_AuthenticateUser.Params = new Par_AUTH_USER();
                    Rich_AuthenticateUser.Params.Username = System.Web.HttpUtility.UrlEncode(MyParam.Username);
                    Rich_AuthenticateUser.Params.Password = System.Web.HttpUtility.UrlEncode(MyParam.Password);
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_AuthenticateUser));
                    ser.WriteObject(stream1, Rich_AuthenticateUser);
                    break;
                // DIRECTCLOSE needs only Token, ClientId and the handle. Context is not set and
                // goes out as null.
                case "DIRECTCLOSE":
                    Request_Parameters_DIRECTCLOSE Rich_DirectClose = new Request_Parameters_DIRECTCLOSE();
                    Rich_DirectClose.Node = "";
                    Rich_DirectClose.Name = "";
                    Rich_DirectClose.ClientIP = "";
                    Rich_DirectClose.Method = "DirectClose";
                    Rich_DirectClose.Token = MyParam.Token;
                    Rich_DirectClose.ClientId = MyParam.ClientId;
                    Rich_DirectClose.Params = new Par_DIRECTCLOSE();
                    Rich_DirectClose.Params.Handle = MyParam.Handle;                    
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DIRECTCLOSE));
                    ser.WriteObject(stream1, Rich_DirectClose);
                    break;
                // Close-all names no handle. The server acts on the session given by Token and
                // ClientId within the "fire" context.
                case "DIRECTCLOSEALLHANDLES":
                    Request_Parameters_DIRECTCLOSEALLHANDLES Rich_DirectCloseAllHandles = new Request_Parameters_DIRECTCLOSEALLHANDLES();
                    Rich_DirectCloseAllHandles.Node = "";
                    Rich_DirectCloseAllHandles.Name = "";
                    Rich_DirectCloseAllHandles.ClientIP = "";
                    Rich_DirectCloseAllHandles.Method = "DirectCloseAllHandles";
                    Rich_DirectCloseAllHandles.Token = MyParam.Token;
                    Rich_DirectCloseAllHandles.Context = "fire";
                    Rich_DirectCloseAllHandles.ClientId = MyParam.ClientId;                   
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DIRECTCLOSEALLHANDLES));
                    ser.WriteObject(stream1, Rich_DirectCloseAllHandles);
                    break;
                // DIRECTGETOPENHANDLES sends identity only. It leaves Context null, unlike
                // close-all and open.
                case "DIRECTGETOPENHANDLES":
                    Request_Parameters_DIRECTGETOPENHANDLES Rich_DirectGetOpenHandles = new Request_Parameters_DIRECTGETOPENHANDLES();
                    Rich_DirectGetOpenHandles.Node = "";
                    Rich_DirectGetOpenHandles.Name = "";
                    Rich_DirectGetOpenHandles.ClientIP = "";
                    Rich_DirectGetOpenHandles.Method = "DirectGetOpenHandles";
                    Rich_DirectGetOpenHandles.Token = MyParam.Token;
                    Rich_DirectGetOpenHandles.ClientId = MyParam.ClientId;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DIRECTGETOPENHANDLES));
                    ser.WriteObject(stream1, Rich_DirectGetOpenHandles);
                    break;
                // DIRECTOPEN reads ParGen.DeviceId, not IdCentrale. DirectOpen converts its
                // IDCentrale string into that field.
                case "DIRECTOPEN":
                    Request_Parameters_DIRECTOPEN Rich_DirectOpen = new Request_Parameters_DIRECTOPEN();
                    Rich_DirectOpen.Node = "";
                    Rich_DirectOpen.Name = "";
                    Rich_DirectOpen.ClientIP = "";
                    Rich_DirectOpen.Method = "DirectOpen";
                    Rich_DirectOpen.Token = MyParam.Token;
                    Rich_DirectOpen.Context = "fire";
                    Rich_DirectOpen.ClientId = MyParam.ClientId;
                    Rich_DirectOpen.Params = new Par_DIRECTOPEN();
                    Rich_DirectOpen.Params.DeviceId = MyParam.DeviceId;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DIRECTOPEN));
                    ser.WriteObject(stream1, Rich_DirectOpen);
                    break;
                // DIRAWREAD is serialized under the method name DirectPrimeRead. It addresses the
                // panel by Handle, so the caller must hold an open handle from DirectOpen.
                case "DIRAWREAD":
                    Request_Parameters_DIREAD Rich_DirectRead = new Request_Parameters_DIREAD();
                    Rich_DirectRead.Node = "";
                    Rich_DirectRead.Name = "";
                    Rich_DirectRead.ClientIP = "";
                    Rich_DirectRead.Method = "DirectPrimeRead";
                    Rich_DirectRead.Token = MyParam.Token;                    
                    Rich_DirectRead.ClientId = MyParam.ClientId;
                    Rich_DirectRead.Params = new Par_DIREAD();
                    Rich_DirectRead.Params.Handle = MyParam.Handle;
                    Rich_DirectRead.Params.Address = MyParam.Address;
                    Rich_DirectRead.Params.Num = MyParam.NumByte;
                    Rich_DirectRead.Params.Dev = MyParam.Dev;
                    Rich_DirectRead.Params.DevNum = MyParam.DevNum;
                    // When Op is 0 the member keeps its default 0, which is still written to the
                    // JSON because the member does not set EmitDefaultValue to false.
                    if (MyParam.Op != 0) Rich_DirectRead.Params.Op = MyParam.Op;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DIREAD));
                    ser.WriteObject(stream1, Rich_DirectRead);
                    break;
                // The DirectFire mapping renames fields: Dev goes to DevType, DevNum to Panel and
                // Comamnd to CommandSw. Data is not set, so it is serialized as null.
                case "DirectFireRead":
                    Request_Parameters_DirectFireRead Rich_DirectFireRead = new Request_Parameters_DirectFireRead();
                    Rich_DirectFireRead.Node = "";
                    Rich_DirectFireRead.Name = "";
                    Rich_DirectFireRead.ClientIP = "";
                    Rich_DirectFireRead.Method = "DirectFireRead";
                    Rich_DirectFireRead.Token = MyParam.Token;
                    Rich_DirectFireRead.Context = "fire";
                    Rich_DirectFireRead.ClientId = MyParam.ClientId;
                    Rich_DirectFireRead.Params = new Par_DirectFireRead();
                    Rich_DirectFireRead.Params.Handle = MyParam.Handle;
                    Rich_DirectFireRead.Params.Address = MyParam.Address;
                    Rich_DirectFireRead.Params.Num = MyParam.NumByte;
                    Rich_DirectFireRead.Params.DevType = MyParam.Dev;
                    Rich_DirectFireRead.Params.Panel = MyParam.DevNum;
                    Rich_DirectFireRead.Params.CommandSw = MyParam.Comamnd;
                    Rich_DirectFireRead.Params.Ram = MyParam.Ram;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DirectFireRead));
                    ser.WriteObject(stream1, Rich_DirectFireRead);
                    break;
                // The write reuses the read envelope and parameter types. It differs only in the
                // method name and in filling Data with the payload.
                case "DirectFireWrite":
                    Request_Parameters_DirectFireRead Rich_DirectFireWrite = new Request_Parameters_DirectFireRead();
                    Rich_DirectFireWrite.Node = "";
                    Rich_DirectFireWrite.Name = "";
                    Rich_DirectFireWrite.ClientIP = "";
                    Rich_DirectFireWrite.Method = "DirectFireWrite";
                    Rich_DirectFireWrite.Token = MyParam.Token;
                    Rich_DirectFireWrite.Context = "fire";
                    Rich_DirectFireWrite.ClientId = MyParam.ClientId;
                    Rich_DirectFireWrite.Params = new Par_DirectFireRead();
                    Rich_DirectFireWrite.Params.Handle = MyParam.Handle;
                    Rich_DirectFireWrite.Params.Address = MyParam.Address;
                    Rich_DirectFireWrite.Params.Num = MyParam.NumByte;
                    Rich_DirectFireWrite.Params.DevType = MyParam.Dev;
                    Rich_DirectFireWrite.Params.Panel = MyParam.DevNum;
                    Rich_DirectFireWrite.Params.CommandSw = MyParam.Comamnd;
                    Rich_DirectFireWrite.Params.Ram = MyParam.Ram;
                    Rich_DirectFireWrite.Params.Data = MyParam.DataBase64;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DirectFireRead));
                    ser.WriteObject(stream1, Rich_DirectFireWrite);
                    break;
                // DIRAWWRITE is serialized as DirectPrimeWrite. It mirrors DIRAWREAD and adds the
                // URL-encoded Base64 Data.
                case "DIRAWWRITE":
                    Request_Parameters_DIRWRITE Rich_DirectWrite = new Request_Parameters_DIRWRITE();
                    Rich_DirectWrite.Node = "";
                    Rich_DirectWrite.Name = "";
                    Rich_DirectWrite.ClientIP = "";
                    Rich_DirectWrite.Method = "DirectPrimeWrite";
                    Rich_DirectWrite.Token = MyParam.Token;                    
                    Rich_DirectWrite.ClientId = MyParam.ClientId;
                    Rich_DirectWrite.Params = new Par_DIRWRITE();
                    Rich_DirectWrite.Params.Handle = MyParam.Handle;
                    Rich_DirectWrite.Params.Address = MyParam.Address;
                    Rich_DirectWrite.Params.Num = MyParam.NumByte;
                    Rich_DirectWrite.Params.Dev = MyParam.Dev;
                    Rich_DirectWrite.Params.DevNum = MyParam.DevNum;
                    if (MyParam.Op != 0) Rich_DirectWrite.Params.Op = MyParam.Op;
                    Rich_DirectWrite.Params.Data = MyParam.DataBase64;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DIRWRITE));
                    ser.WriteObject(stream1, Rich_DirectWrite);
                    break;                
                // DIRPRIMECOMMAND is serialized as DirectPrimeCommand. It carries the handle, the
                // command code, the expected reply length and the request bytes.
                case "DIRPRIMECOMMAND":
                    Request_Parameters__DIRECTCMD Rich_DirectCommand = new Request_Parameters__DIRECTCMD();
                    Rich_DirectCommand.Node = "";
                    Rich_DirectCommand.Name = "";
                    Rich_DirectCommand.ClientIP = "";
                    Rich_DirectCommand.Method = "DirectPrimeCommand";
                    Rich_DirectCommand.Token = MyParam.Token;                    
                    Rich_DirectCommand.ClientId = MyParam.ClientId;
                    Rich_DirectCommand.Params = new Par_DIRECTCMD();
                    Rich_DirectCommand.Params.Handle = MyParam.Handle;
                    Rich_DirectCommand.Params.CommandSw = MyParam.Comamnd;
                    Rich_DirectCommand.Params.RespLen = MyParam.RespLen;
                    Rich_DirectCommand.Params.Data = MyParam.DataBase64;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters__DIRECTCMD));
                    ser.WriteObject(stream1, Rich_DirectCommand);
                    break;
                // DIRFIRESEND does not copy RespLen, so Params.RespLen goes out as 0. Context is
                // "fire".
                case "DIRFIRESEND":
                    Request_Parameters__DIRECTCMD Rich_DirectFireSend = new Request_Parameters__DIRECTCMD();
                    Rich_DirectFireSend.Node = "";
                    Rich_DirectFireSend.Name = "";
                    Rich_DirectFireSend.ClientIP = "";
                    Rich_DirectFireSend.Method = "DirectFireSend";
                    Rich_DirectFireSend.Token = MyParam.Token;
                    Rich_DirectFireSend.Context = "fire";
                    Rich_DirectFireSend.ClientId = MyParam.ClientId;
                    Rich_DirectFireSend.Params = new Par_DIRECTCMD();
                    Rich_DirectFireSend.Params.Handle = MyParam.Handle;
                    Rich_DirectFireSend.Params.CommandSw = MyParam.Comamnd;                    
                    Rich_DirectFireSend.Params.Data = MyParam.DataBase64;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters__DIRECTCMD));
                    ser.WriteObject(stream1, Rich_DirectFireSend);
                    break;
                // RAWREAD addresses the panel by numeric id instead of by handle and always sends
                // Source 1. MTU is copied only when non-zero.
                case "RAWREAD":
                    Request_Parameters_READ Rich_READ = new Request_Parameters_READ();
                    Rich_READ.Node = "";
                    Rich_READ.Name = "";
                    Rich_READ.ClientIP = "";
                    Rich_READ.Method = "PrimeRead";
                    Rich_READ.Token = MyParam.Token;
                    Rich_READ.ClientId = MyParam.ClientId;
                    Rich_READ.Params = new Par_READ();
                    Rich_READ.Params.DeviceId = MyParam.IdCentrale;
                    Rich_READ.Params.Address = MyParam.Address;
                    Rich_READ.Params.Num = MyParam.NumByte;
                    Rich_READ.Params.Dev = MyParam.Dev;
                    Rich_READ.Params.DevNum = MyParam.DevNum;
                    if (MyParam.Op != 0) Rich_READ.Params.Op = MyParam.Op;
                    if (MyParam.MTU != 0) Rich_READ.Params.MTU = MyParam.MTU;
                    Rich_READ.Params.Source = 1;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_READ));
                    ser.WriteObject(stream1, Rich_READ);
                    break;
                // RAWWRITE is the device-id based write. Its Data is the already URL-encoded
                // Base64 string from ParGen.
                case "RAWWRITE":
                    Request_Parameters_WRITE Rich_WRITE = new Request_Parameters_WRITE();
                    Rich_WRITE.Node = "";
                    Rich_WRITE.Name = "";
                    Rich_WRITE.ClientIP = "";
                    Rich_WRITE.Method = "PrimeWrite";
                    Rich_WRITE.Token = MyParam.Token;
                    Rich_WRITE.ClientId = MyParam.ClientId;
                    Rich_WRITE.Params = new Par_WRITE();
                    Rich_WRITE.Params.DeviceId = MyParam.IdCentrale;
                    Rich_WRITE.Params.Address = MyParam.Address;
                    Rich_WRITE.Params.Num = MyParam.NumByte;
                    Rich_WRITE.Params.Dev = MyParam.Dev;
                    Rich_WRITE.Params.DevNum = MyParam.DevNum;
                    if(MyParam.Op!=0)  Rich_WRITE.Params.Op = MyParam.Op;
                    if (MyParam.MTU != 0) Rich_WRITE.Params.MTU = MyParam.MTU;
                    Rich_WRITE.Params.Source = 1;
                    Rich_WRITE.Params.Data = MyParam.DataBase64;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_WRITE));
                    ser.WriteObject(stream1, Rich_WRITE);                                     
                    break;
                // PRIMECOMMAND uses the device-id based envelope, so no open handle is needed.
                case "PRIMECOMMAND":
                    Request_Parameters_CMD Rich_CMD = new Request_Parameters_CMD();
                    Rich_CMD.Node = "";
                    Rich_CMD.Name = "";
                    Rich_CMD.ClientIP = "";
                    Rich_CMD.Method = "PrimeCommand";
                    Rich_CMD.Token = MyParam.Token;                    
                    Rich_CMD.ClientId = MyParam.ClientId;
                    Rich_CMD.Params = new Par_CMD();
                    Rich_CMD.Params.DeviceId = MyParam.IdCentrale;
                    Rich_CMD.Params.Command = MyParam.Comamnd;
                    Rich_CMD.Params.RespLen = MyParam.RespLen;                    
                    Rich_CMD.Params.Data = MyParam.DataBase64;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_CMD));
                    ser.WriteObject(stream1, Rich_CMD);
                    break;
                // REGISTERCLIENT is the login request. The credentials are URL-encoded here, and
                // ClientId is written both in the envelope and in Params.
                case "REGISTERCLIENT":
                    Request_Parameters_LOGIN Rich_LOGIN = new Request_Parameters_LOGIN();
                    Rich_LOGIN.Node = "";
                    Rich_LOGIN.Name = "";
                    Rich_LOGIN.ClientIP = "";
                    Rich_LOGIN.Method = "RegisterClient";
                    Rich_LOGIN.Context = "fire";
                    Rich_LOGIN.ClientId = MyParam.ClientId;
                    Rich_LOGIN.Params = new Par_LOGIN();
                    Rich_LOGIN.Params.Username = System.Web.HttpUtility.UrlEncode(MyParam.Username);
                    Rich_LOGIN.Params.Password = System.Web.HttpUtility.UrlEncode(MyParam.Password);
                    Rich_LOGIN.Params.ClientId = MyParam.ClientId;
                    Rich_LOGIN.Params.ClientName = MyParam.ClientName;
                    Rich_LOGIN.Params.ClientInfo = MyParam.ClientInfo;
                    Rich_LOGIN.Params.Brand = MyParam.Brand;
                    Rich_LOGIN.Params.Role = MyParam.Role;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_LOGIN));
                    ser.WriteObject(stream1, Rich_LOGIN);
                    break;
                // GETDEVICES is serialized as GetFireDevices. It reads only Token and ClientId
                // from ParGen.
                case "GETDEVICES":
                    Request_Parameters_DEV Rich_DEV = new Request_Parameters_DEV();
                    Rich_DEV.Node = "";
                    Rich_DEV.Name = "";
                    Rich_DEV.ClientIP = "";
                    Rich_DEV.Method = "GetFireDevices";
                    Rich_DEV.Token = MyParam.Token;
                    Rich_DEV.Context = "fire";
                    Rich_DEV.ClientId = MyParam.ClientId;
                    Rich_DEV.SkipEvents = 1;      //vedi documentazione
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_DEV));
                    ser.WriteObject(stream1, Rich_DEV);
                    break;
                // TEST reads nothing from MyParam, so any ParGen, even a fresh one, gives the same
                // request text.
                case "TEST":
                    Request_Parameters_TEST Rich_TEST = new Request_Parameters_TEST();
                    Rich_TEST.Node = "";
                    Rich_TEST.Name = "";
                    Rich_TEST.ClientIP = "";
                    Rich_TEST.ClientId = "";
                    Rich_TEST.Token = "";
                    Rich_TEST.Method = "test";
                    Rich_TEST.Context = "fire";
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_TEST));
                    ser.WriteObject(stream1, Rich_TEST);
                    break;

                // QUOTA is serialized as GetConfigurationQuotaUsage with Context "fire" and no
                // Params.
                case "GETCONFIGURATIONQUOTAUSAGE":
                    Request_Parameters_QUOTA Rich_QUOTA = new Request_Parameters_QUOTA();
                    Rich_QUOTA.Node = "";
                    Rich_QUOTA.Name = "";
                    Rich_QUOTA.ClientIP = "";
                    Rich_QUOTA.Method = "GetConfigurationQuotaUsage";
                    Rich_QUOTA.Token = MyParam.Token;
                    Rich_QUOTA.Context = "fire";
                    Rich_QUOTA.ClientId = MyParam.ClientId;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_QUOTA));
                    ser.WriteObject(stream1, Rich_QUOTA);
                    break;
                // GETDEVICECSS sends the serial number in Params.Serial. It leaves Context null.
                case "GETDEVICECSS":
                    Request_Parameters_CSS Rich_CSS = new Request_Parameters_CSS();
                    Rich_CSS.Node = "";
                    Rich_CSS.Name = "Prime";                    
                    Rich_CSS.ClientIP = "";
                    Rich_CSS.Method = "GetDeviceCSS";
                    Rich_CSS.Token = MyParam.Token;                    
                    Rich_CSS.ClientId = MyParam.ClientId;
                    Rich_CSS.Params = new Par_CSS();
                    Rich_CSS.Params.Serial = MyParam.Serial;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_CSS));
                    ser.WriteObject(stream1, Rich_CSS);
                    break;
            }
            // WriteObject leaves the stream position at the end. Without this rewind ReadToEnd
            // would return an empty string.
            stream1.Position = 0;
            sr = new StreamReader(stream1);
            JSON = sr.ReadToEnd();

            return JSON;
        }
        //**
        //**FINE ALLOCAZIONE REQUEST PER I VARI METODI
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD LETTURE PIU QUANTITAVE
        //**
        public int EseguiOpCloudLong(String APIUrl,String sJSon,ref Response_Test p2)
        {            
            // This variant sends a GET with the largest buffer limit and HttpClient's default
            // timeout. It returns the server Status as is, with no check on Data. Any exception
            // returns 1 at once, so a transport failure and a server Status of 1 look the same to
            // the caller.
            try
            {
                var client = new HttpClient();
                {
                    // MaxResponseContentBufferSize_Grande allows replies up to 50,000,000 bytes.
                    // Anything larger makes the request fail and the method return 1.
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Grande;                    
                    // APIUrl is the format string and the JSON is inserted at its {0} placeholder.
                    // Braces inside the JSON are not parsed, because only the first argument is a
                    // format string. A URL without {0} would send no query at all.
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    // The loop polls IsCompleted on the calling thread. The call therefore blocks
                    // until the request finishes or HttpClient's timeout faults the task.
                    while (!response.IsCompleted)
                    {                        
                    }
                    // On a faulted task, Result throws an AggregateException, which the catch
                    // turns into 1. A non-success HTTP status does not throw here: the body is
                    // parsed anyway, and only text that is not the expected JSON makes ReadObject
                    // fail.
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Test));
                    p2 = ((Response_Test)ser.ReadObject(streamTask.Result));
                    // Both branches return p2.Status, so the result is exactly the server status
                    // code.
                    if (p2.Status == 0) return p2.Status; //CLOUD_ERR_OK;
                    return p2.Status;
                }
            }
            catch (System.Exception)
            {
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD LETTURE PIU QUANTITAVE
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD GENERICA
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Test p2)
        {
            // This generic overload reports success only when Status is 0 and Data is exactly
            // "OK". For example, {Status:0,Data:"OK"} gives 0, {Status:0,Data:"ok"} gives 1 and
            // {Status:7} gives 7. Exceptions give 1 without any delay.
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide. Once this, the LOGIN or
                // the QUOTA overload has run, TLS 1.2 also governs the overloads that do not set
                // it.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new HttpClient();
                {
                    // MaxResponseContentBufferSize_Piccolo limits replies to 512,000 bytes. A
                    // bigger reply raises an exception and the method returns 1.
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;                    
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Test));
                    p2 = ((Response_Test)ser.ReadObject(streamTask.Result));                        

                    if (p2.Status == 0)
                    {
                        // The comparison is ordinal and case-sensitive. Status 0 with any other
                        // Data, including null, counts as failure and returns 1.
                        if (p2.Data == "OK")
                            return 0;
                        else
                            return 1;
                    }                        
                    else return p2.Status;
                }
            }
            catch (System.Exception)
            {
                return 1; 
            }
            
        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD GENERICA
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD RW
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_RW p2)
        {
            // This RW overload is used by read_d_OLD and write_d_OLD. It sends by GET with a
            // 210-second timeout and returns the raw non-zero status, so those loops retry on any
            // positive code.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    // TimeSpan(0, 3, 30) is 3×60+30 = 210 seconds, replacing HttpClient's default
                    // of 100 seconds.
                    client.Timeout =  new TimeSpan(0, 3, 30);  //0 ore 3 minuti e 30 secondi
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_RW));
                    p2 = ((Response_Parameters_RW)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch (System.Exception) 
            {
                // The 1.5-second pause happens only on exceptions. It spaces out the retries in
                // the calling loops, and a server error status returns without delay.
                Thread.Sleep(1500);
                return 1; 
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD RW
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD POST LICENZE
        //** Con client
        public string EseguiOpCloud_PostLIC(String APIUrl, String sJSon, ref Response_Parameters_LIC p2)
        {
            // The license POST returns text rather than a number. It gives "ok" on success, the
            // server's own Status string otherwise (null if the reply omits it) and "error" after
            // a 1.5-second pause on any exception.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    client.Timeout = new TimeSpan(0, 5, 30);  //0 ore 5 minuti e 30 secondi
                    // The GET template suffix is removed so the POST goes to the base path. For
                    // example, "base/?req={0}" becomes "base". A URL without that exact substring
                    // is used unchanged.
                    var uri = new Uri(APIUrl.Replace("/?req={0}", ""));
                    // The JSON is sent as the req form field and is not URL-encoded here. This is
                    // why payload bytes pass through Base64Encode2String: a raw + in Base64 would
                    // otherwise be read as a space by a form decoder.
                    var httpContent= new StringContent("req="+sJSon,  System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
                    Task<HttpResponseMessage> response = client.PostAsync(uri, httpContent);
                    while (!response.IsCompleted)
                    { 
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_LIC));
                    p2 = ((Response_Parameters_LIC)ser.ReadObject(streamTask.Result));
                    // Only the exact lower-case string "ok" counts as success.
                    if (p2.Status == "ok")
                        return "ok";//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch (System.Exception)
            {
                Thread.Sleep(1500);
                return "error";
            }
        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD POST LICENZE
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD POST RW
        //** Con client
        public int EseguiOpCloud_Post(String APIUrl, String sJSon, ref Response_Parameters_RW p2)
        {
            // This POST variant for read/write replies is used by DirectFireWrite and write_d. It
            // returns the raw status so the callers' loops can react to codes 62, 4 and 49.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    // TimeSpan(0, 5, 30) is 330 seconds, applied to the whole request including
                    // reading the reply.
                    client.Timeout = new TimeSpan(0, 5, 30);  //0 ore 5 minuti e 30 secondi
                    var uri = new Uri(APIUrl.Replace("/?req={0}", ""));
                    var httpContent= new StringContent("req="+sJSon,  System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
                    Task<HttpResponseMessage> response = client.PostAsync(uri, httpContent);
                    while (!response.IsCompleted)
                    { 
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_RW));
                    p2 = ((Response_Parameters_RW)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch (System.Exception)
            {
                Thread.Sleep(1500);
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD POST RW
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD POST COMANDI
        //** Con client
        public int EseguiOpCloud_Post(String APIUrl, String sJSon, ref Response_Parameters_CMD p2)
        {
            // This POST variant for command replies is used by DirectFireSend and PrimeCommand. On
            // success the caller decodes p2.Data into its answer buffer.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    client.Timeout = new TimeSpan(0, 5, 30);  //0 ore 5 minuti e 30 secondi
                    var uri = new Uri(APIUrl.Replace("/?req={0}", ""));
                    var httpContent = new StringContent("req=" + sJSon, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
                    Task<HttpResponseMessage> response = client.PostAsync(uri, httpContent);
                    while (!response.IsCompleted)
                    { 
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_CMD));
                    p2 = ((Response_Parameters_CMD)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch (System.Exception)
            {
                Thread.Sleep(1500);
                return 1;
            }

        }
        
        
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD POST COMANDI
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD LETTURE PIU QUANTITAVE DIRETTA
        //**
        public int EseguiOpCloud_DirectLong(String APIUrl, String sJSon, ref Response_Parameters_RW p2)
        {
            // This direct GET variant has the large buffer and a 330-second timeout. It returns
            // p2.Status unchanged, so 0 is success and any other value, including negative ones,
            // comes back as sent.
            try
            {
                var client = new HttpClient();
                {                   
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Grande;
                    client.Timeout = new TimeSpan(0, 5, 30);  //0 ore 5 minuti e 30 secondi
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_RW));
                    p2 = ((Response_Parameters_RW)ser.ReadObject(streamTask.Result));
                    return p2.Status;
                }
            }
            catch (System.Exception)
            {                
                Thread.Sleep(1500);
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD LETTURE PIU QUANTITAVE DIRETTA
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRETTA
        //**
        public int EseguiOpCloud_Direct(String APIUrl, String sJSon, ref Response_Parameters_RW p2)
        {
            // DirectFireRead and read_d use this direct GET variant. Returning the raw status lets
            // their loops tell handle and session errors (62, 4) and permission errors (49) from
            // other failures.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    client.Timeout = new TimeSpan(0, 5, 30);  //0 ore 5 minuti e 30 secondi
                    // A GET carries the whole JSON in the URL. That limits how much a read request
                    // can carry, which is why the writes go through the POST variants.
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_RW));
                    p2 = ((Response_Parameters_RW)ser.ReadObject(streamTask.Result));
                    return p2.Status;
                }
            }
            catch (System.Exception)
            {
                Thread.Sleep(1500);
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRETTA
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD COMANDI
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_CMD p2)
        {
            // This command overload is used by PrimeCommand_OLD. It sends by GET with a 210-second
            // timeout and sleeps 1.5 seconds before returning 1 on exceptions.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    client.Timeout = new TimeSpan(0, 3, 30);  //0 ore 3 minuti e 30 secondi
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_CMD));
                    p2 = ((Response_Parameters_CMD)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch (System.Exception)
            {
                Thread.Sleep(1500);
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD COMANDI
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD LOGIN
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_LOGIN p2)
        {
            // The login overload sets TLS 1.2 and keeps HttpClient's default timeout. Its bare
            // catch also covers non-CLS exceptions and returns 1 without a pause.
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_LOGIN));
                    p2 = ((Response_Parameters_LOGIN)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }           
            catch
            {
                return 1; 
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD LOGIN
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD QUOTA
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_QUOTA p2)
        {
            // The quota overload follows the login pattern: it sets TLS 1.2, uses the small buffer
            // and returns 1 on any exception without a delay.
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_QUOTA));
                    p2 = ((Response_Parameters_QUOTA)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch (System.Exception)
            {
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD QUOTA
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD CSS
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_CSS p2)
        {
            // This overload parses GetDeviceCSS replies and DirectOpen replies alike, since both
            // use the CSS reply shape.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_CSS));
                    p2 = ((Response_Parameters_CSS)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch 
            {
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD CSS
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRECTOPEN
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_DIRECTOPEN p2)
        {
            // This overload parses into Response_Parameters_DIRECTOPEN, whose Data string is the
            // handle. It uses the small buffer and the default timeout.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_DIRECTOPEN));
                    p2 = ((Response_Parameters_DIRECTOPEN)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch
            {
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRECTOPEN
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRECTGETOPENHANDLES
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_DIRECTGETOPENHANDLES p2)
        {
            // This overload parses the open-handle list reply. Data may hold many entries, yet the
            // buffer stays at the small 512,000-byte limit.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_DIRECTGETOPENHANDLES));
                    p2 = ((Response_Parameters_DIRECTGETOPENHANDLES)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch
            {
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRECTGETOPENHANDLES
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRECTCLOSEALLHANDLES
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_DIRECTCLOSEALLHANDLES p2)
        {
            // The close-all overload logs status and message at Debug level whatever the outcome,
            // then returns the raw status. Exceptions return 1 without logging.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_DIRECTCLOSEALLHANDLES));
                    p2 = ((Response_Parameters_DIRECTCLOSEALLHANDLES)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                    {
                        logger.Debug("EseguiOpCloud: Status " + p2.Status.ToString() + " Msg: " + p2.ErrMsg);
                        return 0;//CLOUD_ERR_OK
                    }
                    logger.Debug("EseguiOpCloud: Status " + p2.Status.ToString() + " Msg: " + p2.ErrMsg);
                    return p2.Status;
                }
            }
            catch
            {
                return 1; 
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRECTCLOSEALLHANDLES
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRECTCLOSE
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_DIRECTCLOSE p2)
        {
            // The single-handle close overload. Its callers in the retry loops ignore the result,
            // so a failed close does not stop the reopen that follows.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Piccolo;
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_DIRECTCLOSE));
                    p2 = ((Response_Parameters_DIRECTCLOSE)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch
            {
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD DIRECTCLOSE
        //**
        //**INIZIO METODO CHIAMATA DI BASSO LIVELLO CLOUD DEV
        //**
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_DEV p2)
        {
            // The device list can be long, so this overload uses the middle buffer of 1,000,000
            // bytes and the longest timeout, TimeSpan(0, 8, 30), which is 510 seconds.
            try
            {
                var client = new HttpClient();
                {
                    client.MaxResponseContentBufferSize = MaxResponseContentBufferSize_Medio;
                    client.Timeout = new TimeSpan(0, 8, 30);  //0 ore 8 minuti e 30 secondi
                    var uri = new Uri(string.Format(APIUrl, sJSon));
                    Task<HttpResponseMessage> response = client.GetAsync(uri);
                    while (!response.IsCompleted)
                    {                        
                    }
                    Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                    while (!streamTask.IsCompleted)
                    {                        
                    }
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_DEV));
                    p2 = ((Response_Parameters_DEV)ser.ReadObject(streamTask.Result));
                    if (p2.Status == 0)
                        return 0;//CLOUD_ERR_OK
                    else
                        return p2.Status;
                }
            }
            catch
            {
                return 1;
            }

        }
        //**
        //**FINE METODO CHIAMATA DI BASSO LIVELLO CLOUD DEV
        //**
        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO TEST ESISTENZA API
        //**
        public byte test(String APIUrl)
        {
            // The probe returns 0 when the endpoint answers the TEST request with Status 0 and
            // Data "OK", and 1 otherwise.
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                String Query;                
                Query = CompilaJSon_Req("TEST", MyParam);
                Response_Test ResPar = default(Response_Test);
                int rdok;
                // This call goes through the generic Response_Test overload, so the endpoint must
                // answer Data "OK", not just Status 0, for the probe to pass.
                rdok = EseguiOpCloud(APIUrl, Query, ref ResPar); 
                if (rdok == 0)
                { 
                    rtnrd = 0; 
                    logger.Debug("test " + ResPar.ErrMsg);
                }                                     
                else
                {
                    // If the call failed before any reply was parsed, ResPar is still null. This
                    // logging line then throws, and the outer catch still yields 1.
                    logger.Debug("test " + ResPar.ErrMsg);
                    rtnrd = 1;
                }
            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO TEST ESISTENZA API
        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO TEST AUTENTICAZIONE
        //**
        public String testAuthenticateUser(String APIUrl, String username, String password)
        {
            // The method sends the licenses/request body by POST through EseguiOpCloud_PostLIC. It
            // returns the server's Message on "ok" and an empty string on every failure path.
            String Response = "";   
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.Username = username;
                MyParam.Password = password;
                String Query;
                Query = CompilaJSon_Req("licenses/request", MyParam);
                Response_Parameters_LIC ResPar = default(Response_Parameters_LIC);
                string rdok;
                rdok = EseguiOpCloud_PostLIC(APIUrl, Query, ref ResPar);
                if (rdok == "ok")
                {
                    Response = ResPar.Message;
                }
                else
                {
                    Response = "";
                } 
            }
            catch
            {
                Response = ""; 
            }

            return Response;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO TEST AUTENTICAZIONE
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO TEST REGISTRA LICENZA
        //**
        public String testLicenseReg(String APIUrl, String username, String password)
        {
            // The method sends the AuthenticateUser request by GET through EseguiOpCloudLong. It
            // returns Data when Status is 0 and an empty string otherwise, so an empty Data on
            // success cannot be told apart from a failure.
            String Response = "";
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.Username = username;
                MyParam.Password = password;
                String Query;
                Query = CompilaJSon_Req("AuthenticateUser", MyParam);
                Response_Test ResPar = default(Response_Test);
                int rdok;
                rdok = EseguiOpCloudLong(APIUrl, Query, ref ResPar);
                if (rdok == 0)
                {
                    Response = ResPar.Data;
                }
                else
                {
                    Response = "";
                }
            }
            catch
            {
                Response = "";
            }

            return Response;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO TEST REGISTRA LICENZA
        //**


        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO DirectFireSend
        //**
        public byte DirectFireSend(String APIUrl, String DATAUrl, Int32 Command, Int32 RespLen, byte[] bQuery, ref byte[] bAnswer, String IDCentrale, ref String Handle, String ClientID, String Token)

        {
            // DirectFireSend sends a DIRFIRESEND command over the open handle by POST and tries up
            // to three times. It reopens the handle when the server reports an invalid handle or
            // session and decodes the Base64 reply into bAnswer. Handle is passed by ref, so a
            // handle reopened here replaces the caller's copy.
            String Query;
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.Handle = Handle;
                MyParam.IdCentrale = Convert.ToInt32(IDCentrale);
                // The suffix identifies this application to the server. For example, ClientID "C1"
                // becomes "C1-" followed by sAppName.
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;
                MyParam.Comamnd = Command;
                // The request bytes are converted to URL-encoded Base64 once, before the loop.
                // Every rebuilt query reuses the same MyParam.DataBase64.
                MyParam.DataBase64 = Base64Encode2String(bQuery);
                Query = CompilaJSon_Req("DIRFIRESEND", MyParam);
                Response_Parameters_CMD ResPar = default(Response_Parameters_CMD);
                int rdmet;
                rdmet = 1;
                int nummet;
                nummet = 0;
                // nummet counts failed attempts. After failures at nummet 0, 1 and 2 it reaches 3
                // and the loop ends, giving three attempts in all. A negative status also ends the
                // loop at once, and the check below then reports 1.
                while (rdmet > 0 && nummet <= 2) //provo fino a 3 volte
                {
                    rdmet = EseguiOpCloud_Post(DATAUrl, Query, ref ResPar);
                    if (rdmet > 0)
                    {
                        //62 ERR_CLOUD_HANDLE_INVALID, 4 ERR_CLOUD_NO_SESSION
                        if ((rdmet == 62) || (rdmet == 4))
                        {
                            // DirectOpen gets the caller's raw ClientID because it appends the
                            // suffix itself. DATAUrl is used as its endpoint. If the reopen fails,
                            // the loop stops with 1 instead of retrying with a bad handle.
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                // The handle is embedded in the JSON, so the query has to be
                                // rebuilt after every reopen. Otherwise the next attempt would
                                // send the old handle again.
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DIRFIRESEND", MyParam);
                            }
                        }
                        //ERR_CLOUD_NO_PERMISSION 49
                        else if (rdmet == 49)
                        {
                            // For code 49 the current handle is closed first and the method waits
                            // 2 s before reopening. Query is then rebuilt with the new handle.
                            DirectClose(DATAUrl, ClientID, Token, Handle); //devo chiudere l'handle errato ricevuto
                            Thread.Sleep(2000);
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DIRFIRESEND", MyParam);
                            }
                        }
                        // Every failed attempt counts, including those that just reopened the
                        // handle. So a reopen on the third failure is followed by no further
                        // attempt.
                        nummet += 1;
                    }
                }
                if (rdmet == 0)
                {
                    byte[] bRis;
                    // A null or malformed Data throws, and the catch returns 1. CopyTo also throws
                    // if bAnswer is null or shorter than the decoded reply, so the caller must
                    // size bAnswer to at least the longest expected answer.
                    bRis = Base64Decode2Byte(ResPar.Data);
                    bRis.CopyTo(bAnswer, 0);
                    rtnrd = 0;
                }                    
                else
                    rtnrd = 1;
            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO DirectFireSend
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO DirectFireRead
        //**
        public byte DirectFireRead(String APIUrl, String DATAUrl,ref byte[] Punt, UInt64 AddrStart, Int32 Num, byte Device, byte Panel, String IDCentrale, ref String Handle, String ClientID, String Token, Int32 Command, byte Ram)

        {
            // DirectFireRead reads panel memory over the open handle. It sends by GET through
            // EseguiOpCloud_Direct, retries up to three times with the same handle-recovery rules
            // as DirectFireSend, and copies the decoded bytes into Punt.
            String Query;
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.Handle = Handle;
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;
                MyParam.Address = AddrStart;
                MyParam.NumByte = Num;
                MyParam.Dev = Device;
                MyParam.DevNum = Panel;
                MyParam.Comamnd = Command;
                MyParam.Ram = Ram;
                Query = CompilaJSon_Req("DirectFireRead", MyParam);
                Response_Parameters_RW ResPar = default(Response_Parameters_RW);
                int rdmet;
                rdmet = 1;
                int nummet;
                nummet = 0;
                // The loop has the same three-attempt limit as in DirectFireSend. The attempt
                // counter rises once per failed call, whichever branch handled it.
                while (rdmet > 0 && nummet <= 2) //provo fino a 3 volte
                {
                    rdmet = EseguiOpCloud_Direct(DATAUrl, Query, ref ResPar);
                    if (rdmet > 0)
                    {
                        //62 ERR_CLOUD_HANDLE_INVALID, 4 ERR_CLOUD_NO_SESSION
                        if ((rdmet == 62) || (rdmet == 4))
                        {
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DirectFireRead", MyParam);
                            }
                        }
                        //ERR_CLOUD_NO_PERMISSION 49
                        else if (rdmet == 49)
                        {
                            // The permission error path closes the rejected handle first and
                            // pauses 2 seconds before asking for a new one. The close result is
                            // ignored.
                            DirectClose(DATAUrl, ClientID, Token, Handle); //devo chiudere l'handle errato ricevuto
                            Thread.Sleep(2000);
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DirectFireRead", MyParam);
                            }
                        }
                        nummet += 1;
                    }
                }
                if (rdmet == 0)
                {
                    byte[] Appo;
                    Appo = Base64Decode2Byte(ResPar.Data);
                    // The copy length is the smaller of the two lengths. For example, with a
                    // 16-byte Punt and a 10-byte reply, bytes 0–9 are overwritten and bytes 10–15
                    // keep their old contents. Extra reply bytes beyond Punt.Length are dropped.
                    if (Appo.Length >= Punt.Length)
                    {
                        for (int i = 0; i < (Punt.Length); i++)
                        {
                            Punt[i] = Appo[i];
                        }
                    }
                    else if (Appo.Length < Punt.Length)
                    {
                        for (int i = 0; i < (Appo.Length); i++)
                        {
                            Punt[i] = Appo[i];
                        }
                    }

                    rtnrd = 0;
                }                    
                else rtnrd = 1;
            }
            catch 
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO DirectFireRead
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO DirectFireWrite
        //**
        public byte DirectFireWrite(String APIUrl, String DATAUrl, ref byte[] Punt, UInt64 AddrStart, Int32 Num, byte Device, byte Panel, String IDCentrale, ref String Handle, String ClientID, String Token, Int32 Command, byte Ram)

        {
            // DirectFireWrite writes Punt to panel memory over the open handle by POST, with the
            // same three-attempt and handle-recovery loop. It returns only 0 or 1 and passes no
            // reply data back.
            String Query;
            byte rtnrd = 0;  //ok            
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.Handle = Handle;                
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;                
                MyParam.Address = AddrStart;               
                // The whole Punt array is encoded. Num is sent separately and is not compared with
                // Punt.Length here.
                MyParam.DataBase64 = Base64Encode2String(Punt);
                MyParam.NumByte = Num;                
                MyParam.Dev = Device;
                MyParam.DevNum = Panel;
                MyParam.Comamnd = Command;
                MyParam.Ram = Ram;
                Query = CompilaJSon_Req("DirectFireWrite", MyParam);
                Response_Parameters_RW ResPar = default(Response_Parameters_RW);
                int rdmet;
                rdmet = 1;                
                int nummet;
                nummet = 0;
                while (rdmet > 0 && nummet <= 2) //provo fino a 3 volte
                {
                    rdmet = EseguiOpCloud_Post(DATAUrl, Query, ref ResPar);
                    if (rdmet > 0)
                    {
                        //62 ERR_CLOUD_HANDLE_INVALID, 4 ERR_CLOUD_NO_SESSION
                        if ((rdmet == 62) || (rdmet == 4))
                        {
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DirectFireWrite", MyParam);
                            }
                        }
                        //ERR_CLOUD_NO_PERMISSION 49
                        else if (rdmet == 49)
                        {
                            DirectClose(DATAUrl, ClientID, Token, Handle); //devo chiudere l'handle errato ricevuto
                            Thread.Sleep(2000);
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DirectFireWrite", MyParam);
                            }
                        }
                        nummet += 1;
                    }
                }
                if (rdmet == 0)
                {
                    rtnrd = 0;
                }                    
                else rtnrd = 1;
            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO DirectFireWrite
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO READ PIU QNTITA
        //**
        public byte read_d(String APIUrl, String DATAUrl,ref byte[] Punt, UInt64 AddrStart, Int32 Num, byte Device, byte num_dev, String IDCentrale, ref String Handle, String ClientID, String Token, String Op, String MTU)

        {
            // read_d is the handle-based raw read, sent as DirectPrimeRead through
            // EseguiOpCloud_Direct, with the same copy-back rule as DirectFireRead.
            String Query;
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.Handle = Handle;
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;
                MyParam.Address = AddrStart;
                MyParam.NumByte = Num;
                MyParam.Dev = Device;
                MyParam.DevNum = num_dev;
                // An empty Op leaves 0. "5" becomes 5. A non-numeric string makes Convert.ToInt32
                // throw before any request is sent, and the catch returns 1.
                if (Op != "") MyParam.Op=Convert.ToInt32(Op);
                if (MTU != "") MyParam.MTU = Convert.ToInt32(MTU);
                Query = CompilaJSon_Req("DIRAWREAD", MyParam);
                Response_Parameters_RW ResPar = default(Response_Parameters_RW);
                int rdmet;
                rdmet = 1;
                int nummet;
                nummet = 0;
                while (rdmet > 0 && nummet <= 2) //provo fino a 3 volte
                {
                    rdmet = EseguiOpCloud_Direct(DATAUrl, Query, ref ResPar);
                    if (rdmet > 0)
                    {
                        //62 ERR_CLOUD_HANDLE_INVALID, 4 ERR_CLOUD_NO_SESSION
                        if ((rdmet == 62) || (rdmet == 4))
                        {
                            // In this branch the result of DirectOpen is not checked. If the
                            // reopen fails, the loop keeps trying with the handle as it stands
                            // until the three attempts are used up.
                            DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle);
                            MyParam.Handle = Handle;
                            Query = CompilaJSon_Req("DIRAWREAD", MyParam);
                        }
                        //ERR_CLOUD_NO_PERMISSION 49
                        else if (rdmet == 49)
                        {
                            // Code 49 takes the same close, wait and reopen path as the DirectFire
                            // methods. Unlike the 62/4 branch above, a failed reopen here ends the
                            // loop.
                            DirectClose(DATAUrl, ClientID, Token, Handle); //devo chiudere l'handle errato ricevuto
                            Thread.Sleep(2000);
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DIRAWREAD", MyParam);
                            }
                        }
                        nummet += 1;
                    }
                }
                if (rdmet == 0)
                {
                    byte[] Appo;
                    Appo = Base64Decode2Byte(ResPar.Data);
                    // As in DirectFireRead, at most Punt.Length bytes are copied, and a shorter
                    // reply leaves the tail of Punt unchanged.
                    if (Appo.Length >= Punt.Length)
                    {
                        for (int i = 0; i < (Punt.Length); i++)
                        {
                            Punt[i] = Appo[i];
                        }
                    }
                    else if (Appo.Length < Punt.Length)
                    {
                        for (int i = 0; i < (Appo.Length); i++)
                        {
                            Punt[i] = Appo[i];
                        }
                    }
                    rtnrd = 0;
                }                    
                else rtnrd = 1;
            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO READ PIU QNTITA
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO WRITE PIU QTITA
        //**
        public byte write_d(String APIUrl, String DATAUrl,byte[] Punt, UInt64 AddrStart, Int32 Num, byte Device, byte num_dev, String IDCentrale, ref String Handle, String ClientID, String Token, String Op, String MTU)

        {
            // write_d is the handle-based raw write, sent as DirectPrimeWrite through the RW POST
            // overload, with up to three attempts.
            String Query;
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.Handle = Handle;
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;
                MyParam.Address = AddrStart;
                MyParam.NumByte = Num;
                MyParam.Dev = Device;
                MyParam.DevNum = num_dev;
                MyParam.DataBase64 = Base64Encode2String(Punt);
                // Op follows the same parsing rule as in read_d, so a non-numeric string fails the
                // call before anything is sent.
                if (Op != "") MyParam.Op = Convert.ToInt32(Op); 
                if (MTU != "") MyParam.MTU = Convert.ToInt32(MTU);
                Query = CompilaJSon_Req("DIRAWWRITE", MyParam);
                Response_Parameters_RW ResPar = default(Response_Parameters_RW);
                int rdmet;
                rdmet = 1;
                int nummet;
                nummet = 0;
                while (rdmet > 0 && nummet <= 2) //provo fino a 3 volte
                {
                    rdmet = EseguiOpCloud_Post(DATAUrl, Query, ref ResPar);
                    if (rdmet > 0)
                    {
                        //62 ERR_CLOUD_HANDLE_INVALID, 4 ERR_CLOUD_NO_SESSION
                        if ((rdmet == 62) || (rdmet == 4))
                        {
                            DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle);
                            MyParam.Handle = Handle;
                            Query = CompilaJSon_Req("DIRAWWRITE", MyParam);
                        }
                        //ERR_CLOUD_NO_PERMISSION 49
                        else if (rdmet == 49)
                        {
                            DirectClose(DATAUrl, ClientID, Token, Handle); //devo chiudere l'handle errato ricevuto
                            Thread.Sleep(2000);
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DIRAWWRITE", MyParam);
                            }
                        }
                        nummet += 1;
                    }
                }
                // Any non-zero final status, positive or negative, is reported as 1. The server's
                // code is not passed on.
                if (rdmet == 0) rtnrd = 0; else rtnrd = 1;

            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO WRITE PIU QNTITA
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO comando generico centrale
        //**
        public byte PrimeCommand(String APIUrl, String DATAUrl,Int32 Command, Int32 RespLen, byte[] bQuery, ref byte[] bAnswer, String IDCentrale, ref String Handle, String ClientID, String Token)

        {
            // PrimeCommand sends a DIRPRIMECOMMAND with an expected reply length over the open
            // handle by POST. It retries up to three times and copies the decoded answer into
            // bAnswer.
            String Query;
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.Handle = Handle;
                MyParam.IdCentrale = Convert.ToInt32(IDCentrale);
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;
                MyParam.Comamnd = Command;
                MyParam.RespLen = RespLen;
                MyParam.DataBase64 = Base64Encode2String(bQuery);
                Query = CompilaJSon_Req("DIRPRIMECOMMAND", MyParam);
                Response_Parameters_CMD ResPar = default(Response_Parameters_CMD);
                int rdmet;
                rdmet = 1;
                int nummet;
                nummet = 0;
                while (rdmet > 0 && nummet <= 2) //provo fino a 3 volte
                {
                    rdmet = EseguiOpCloud_Post(DATAUrl, Query, ref ResPar);
                    if (rdmet > 0)
                    {
                        //62 ERR_CLOUD_HANDLE_INVALID, 4 ERR_CLOUD_NO_SESSION
                        if ((rdmet == 62) || (rdmet == 4))
                        {
                            // Here too the reopen result is not checked. A failed reopen leaves
                            // Handle unchanged and the rebuilt query is sent with it on the next
                            // attempt.
                            DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle);
                            MyParam.Handle = Handle;
                            Query = CompilaJSon_Req("DIRPRIMECOMMAND", MyParam);
                        }
                        //ERR_CLOUD_NO_PERMISSION 49
                        else if (rdmet == 49)
                        {
                            DirectClose(DATAUrl, ClientID, Token, Handle); //devo chiudere l'handle errato ricevuto
                            Thread.Sleep(2000);
                            if (DirectOpen(DATAUrl, ClientID, Token, IDCentrale, ref Handle) != 0)
                            {
                                rdmet = 1;
                                break;
                            }
                            else
                            {
                                MyParam.Handle = Handle;
                                Query = CompilaJSon_Req("DIRPRIMECOMMAND", MyParam);
                            }
                        }
                        nummet += 1;
                    }
                }
                if (rdmet == 0)
                {
                    byte[] bRis;
                    bRis = Base64Decode2Byte(ResPar.Data);
                    // bAnswer must be at least as long as the decoded reply, or CopyTo throws and
                    // the method returns 1.
                    bRis.CopyTo(bAnswer, 0);
                    rtnrd = 0;
                }                    
                else
                    rtnrd = 1;
                    

            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO comando generico centrale
        //**


        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO READ PIU QNTITA V CLOUD OLD
        //**
        public byte read_d_OLD(String APIUrl, String DATAUrl,ref byte[] Punt, UInt64 AddrStart, Int32 Num, byte Device, byte num_dev, String IDCentrale, ref String Handle, String ClientID, String Token, String Op, String MTU)

        {
            // read_d_OLD uses the device-id based RAWREAD on APIUrl by GET. It has no handle and
            // no handle recovery, so every non-zero status is simply retried.
            String Query;
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.IdCentrale = Convert.ToInt32(IDCentrale);
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;
                MyParam.Address = AddrStart;
                MyParam.NumByte = Num;
                MyParam.Dev = Device;
                MyParam.DevNum = num_dev;
                if (Op != "") MyParam.Op=Convert.ToInt32(Op);
                if (MTU != "") MyParam.MTU = Convert.ToInt32(MTU);
                Query = CompilaJSon_Req("RAWREAD", MyParam);
                Response_Parameters_RW ResPar = default(Response_Parameters_RW);
                int rdmet;
                rdmet = 1;
                int nummet;
                nummet = 0;
                // With nummet <= 1 the loop allows two attempts: one at nummet 0 and one at nummet
                // 1.
                while (rdmet > 0 && nummet <= 1) //provo fino a 2 volte
                {
                    rdmet = EseguiOpCloud(APIUrl, Query, ref ResPar);
                    if (rdmet > 0)
                        nummet += 1;
                }
                if (rdmet == 0)
                {
                    byte[] Appo = null;
                    // The same bounded copy as in read_d follows: the smaller of the reply and
                    // Punt lengths is written into Punt.
                    Appo = Base64Decode2Byte(ResPar.Data);
                    if (Appo.Length >= Punt.Length)
                    {
                        for (int i = 0; i < (Punt.Length); i++)
                        {
                            Punt[i] = Appo[i];
                        }
                    }
                    else if (Appo.Length < Punt.Length)
                    {
                        for (int i = 0; i < (Appo.Length); i++)
                        {
                            Punt[i] = Appo[i];
                        }
                    }
                    rtnrd = 0;
                }
                else rtnrd = 1;
            }
            catch 
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO READ PIU QNTITA V CLOUD OLD
        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO WRITE PIU QTITA V CLOUD OLD
        //**
        public byte write_d_OLD(String APIUrl, String DATAUrl, byte[] Punt, UInt64 AddrStart, Int32 Num, byte Device, byte num_dev, String IDCentrale, ref String Handle, String ClientID, String Token, String Op, String MTU)

        {
            // write_d_OLD sends RAWWRITE by GET, so the URL-encoded payload travels inside the
            // query URL, with two attempts and no handle.
            String Query;
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.IdCentrale = Convert.ToInt32(IDCentrale);
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;
                MyParam.Address = AddrStart;
                MyParam.NumByte = Num;
                MyParam.Dev = Device;
                MyParam.DevNum = num_dev;
                MyParam.DataBase64 = Base64Encode2String(Punt);
                if (Op != "") MyParam.Op = Convert.ToInt32(Op); 
                if (MTU != "") MyParam.MTU = Convert.ToInt32(MTU);
                Query = CompilaJSon_Req("RAWWRITE", MyParam);
                Response_Parameters_RW ResPar = default(Response_Parameters_RW);
                int rdmet;
                rdmet = 1;
                int nummet;
                nummet = 0;
                while (rdmet > 0 && nummet <= 1) //provo fino a 2 volte
                {
                    rdmet = EseguiOpCloud(APIUrl, Query, ref ResPar);
                    if (rdmet > 0)
                        nummet += 1;
                }
                if (rdmet == 0)
                    rtnrd = 0;
                else rtnrd = 1;

            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO WRITE PIU QTITA V CLOUD OLD
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO comando generico centrale V CLOUD OLD
        //**
        public byte PrimeCommand_OLD(String APIUrl, String DATAUrl, Int32 Command, Int32 RespLen, byte[] bQuery, ref byte[] bAnswer, String IDCentrale, ref String Handle, String ClientID, String Token)

        {
            // PrimeCommand_OLD sends a device-id based PRIMECOMMAND by GET with two attempts. The
            // decoded reply is copied into bAnswer, which must be large enough to hold it.
            String Query;
            byte rtnrd = 0;  //ok
            try
            {
                ParGen MyParam = new ParGen();
                MyParam.IdCentrale = Convert.ToInt32(IDCentrale);
                MyParam.ClientId = ClientID + "-" + sAppName;
                MyParam.Token = Token;
                MyParam.Comamnd = Command;
                MyParam.RespLen = RespLen;
                MyParam.DataBase64 = Base64Encode2String(bQuery);
                Query = CompilaJSon_Req("PRIMECOMMAND", MyParam);
                Response_Parameters_CMD ResPar = default(Response_Parameters_CMD);
                int rdmet;
                rdmet = 1;
                int nummet;
                nummet = 0;
                while (rdmet > 0 && nummet <= 1) //provo fino a 2 volte
                {                    
                    rdmet = EseguiOpCloud(APIUrl, Query, ref ResPar);                    
                    if (rdmet > 0)
                        nummet += 1;                    
                }
                if (rdmet == 0)
                {
                    byte[] bRis;
                    bRis = Base64Decode2Byte(ResPar.Data);
                    bRis.CopyTo(bAnswer, 0);
                    rtnrd = 0;
                }
                else
                    rtnrd = 1;


            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO comando generico centrale V CLOUD OLD
        //**
        public String EscpeSeq(String mystring)
        {
            // Only backslashes are doubled. For example, a\b becomes a\\b, and quotes and other
            // characters are left as they are.
            String rtnstring = mystring;
            rtnstring = rtnstring.Replace(@"\", @"\\");
            return rtnstring;
        }       
        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO LOGIN
        //**
        public byte Login(String APIUrl, String UserName, String Password, String ClientID, ref String Token)
        {
            // Login builds a REGISTERCLIENT request and sends it through the login overload. On
            // success it stores the returned token in Token. The result is 0 on success, the
            // server status when it fits in a byte, or 1.
            byte rtnrd = 0;  //ok
            try
            {
                
                ParGen MyParam = new ParGen();
                // Credentials are escaped here and URL-encoded later in CompilaJSon_Req. For
                // example, a password a\b becomes a\\b and then a%5c%5cb in the JSON.
                MyParam.Username = EscpeSeq(UserName);
                MyParam.Password = EscpeSeq(Password);
                MyParam.ClientId = ClientID + "-" + sAppName;

                //Recupero alcune informazioni locali da inviare per facilitare la manutenzione, qualora
                //uno cambiasse il nome dell'applicazione
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The product name comes from the executing assembly's file version info. It is
                // sent as ClientInfo and serves as the fallback client name.
                FileVersionInfo fieVerInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
                string AppName = fieVerInfo.ProductName;
                try                    
                {                    
                    // Environment.MachineName can throw InvalidOperationException when the name
                    // cannot be read. The catch then falls back to the product name.
                    MyParam.ClientName= Environment.MachineName;                    
                }
                //qualora avessi problemi uso il nome del'applicazione
                catch (Exception)
                {
                    MyParam.ClientName = AppName;
                }
                MyParam.ClientInfo = AppName;
                MyParam.Role = 2;   //1 amministratore insatller (PUO'GESITRE CLIENTI) 2 amministratore (configura centrali e fornisce codici)
                String Query;
                MyParam.Brand = 0;  //0 PREVIDIA              
                Query = CompilaJSon_Req("REGISTERCLIENT", MyParam);
                Response_Parameters_LOGIN ResPar = default(Response_Parameters_LOGIN);
                int rdlogin;                
                // The login overload sets TLS 1.2 before connecting. Later calls in the process
                // run under that setting as well.
                rdlogin = EseguiOpCloud(APIUrl, Query, ref ResPar);
                if (rdlogin == 0)
                {
                    // If Data is missing despite Status 0, this line throws and the outer catch
                    // returns 1 with Token unchanged.
                    Token = ResPar.Data.Token;
                    logger.Debug("Login " + ResPar.ErrMsg);
                }
                else
                {
                    logger.Debug("Login "+ ResPar.ErrMsg);
                    // A status that fits in a byte is passed through, so 62 returns 62. Status 300
                    // or -5 fails TryParse, which sets rtnrd to 0, and the next line turns that
                    // into 1.
                    if(!Byte.TryParse(rdlogin.ToString(), out rtnrd))
                        rtnrd = 1; //Errore nel server
                   
                } 
            }
            catch
            {
                rtnrd = 1; //Errore nel server
            }

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO LOGIN
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO CENTRALI ASSOCIATE
        //**
        public byte LeggiCentraliCliente(String APIUrl, String ClientID, String Token, Int32 ModelloCentrale, ref CentraliAssociateCloud[] CentraliCloud) 
        {
            // LeggiCentraliCliente lists the devices for the session and keeps those of family
            // "PV" whose ModelNumber matches ModelloCentrale. It fills CentraliCloud sorted by
            // Name. There is no try block, so exceptions after the request, such as a reply
            // without Data, reach the caller.
            byte rtnrd = 0;  //ok
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-" + sAppName;

            //Recupero alcune informazioni locali da inviare per facilitare la manutenzione, qualora
            //uno cambiasse il nome dell'applicazione
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fieVerInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            string AppName = fieVerInfo.ProductName;
            try
            {
                MyParam.ClientName = Environment.MachineName;
            }
            //qualora avessi problemi uso il nome del'applicazione
            catch (Exception)
            {
                MyParam.ClientName = AppName;
            }

            MyParam.ClientInfo = AppName;
            String Query;
            Query = CompilaJSon_Req("GETDEVICES", MyParam);
            string Descript_ModelNumber_7=""; //200 Cnt 24 (COMPATIBILE PREV_240 VEDI ELENCO CENTRALI PREV 240)
            Int32 NumCentrali_3 = 0;
            Response_Parameters_DEV ResPar = default(Response_Parameters_DEV);
            int rdcentrali;            
            rdcentrali = EseguiOpCloud(APIUrl, Query, ref ResPar);
            if (rdcentrali == 0)
            {
                rtnrd = 0;
                // ModelloCentrale maps 0 to "MAX", 1 to "COM", 2 to "240" and 3 to "MICRO". Any
                // other value leaves the string empty, which matches only devices whose
                // ModelNumber is also empty.
                switch (ModelloCentrale)
                {
                    case 0:
                        Descript_ModelNumber_7 = "MAX"; //Cnt 72 (COMPATIBILE PREV_640 VEDI ELENCO CENTRALI PREV 640)                    
                        break;
                    case 1:
                        Descript_ModelNumber_7 = "COM"; //ExpressCenter (COMPATIBILE PREV_3200 VEDI ELENCO CENTRALI PREV 3200)
                        break;
                    case 3:
                        Descript_ModelNumber_7 = "MICRO";//100 ControlCenter (COMPATIBILE PREV_300 VEDI ELENCO CENTRALI PREV 300)                    
                        break;
                    case 2:
                        Descript_ModelNumber_7 = "240";//200 Cnt 24 (COMPATIBILE PREV_240 VEDI ELENCO CENTRALI PREV 240)
                        break;
                }
                // The first pass only counts matches so that the array below can be sized exactly.
                // On failure CentraliCloud is left as the caller passed it.
                for (int i = 0; i < (ResPar.Data.Length); i++)
                {
                    if (ResPar.Data[i].ModelFamily == "PV" && ResPar.Data[i].ModelNumber == Descript_ModelNumber_7)
                        NumCentrali_3 = NumCentrali_3 + 1;
                }
                // OrderBy is stable and runs lazily inside the foreach. Devices with equal names
                // keep the server's order.
                var sortConsulti = ResPar.Data.OrderBy(Par_Ret_DEV => Par_Ret_DEV.Name); //ordino quelli ritornati e li metto in un object
                CentraliCloud = new CentraliAssociateCloud[NumCentrali_3];

                int contcentrali = 0;
                foreach(Par_Ret_DEV Centrale_i in sortConsulti)
                {
                    // This filter must stay identical to the counting filter above. A mismatch
                    // would either overrun the array or leave null slots in it.
                    if (Centrale_i.ModelFamily == "PV" && Centrale_i.ModelNumber == Descript_ModelNumber_7)
                    {
                        CentraliCloud[contcentrali] = new CentraliAssociateCloud();
                        CentraliCloud[contcentrali].IdCentrale = Centrale_i.Id;
                        CentraliCloud[contcentrali].Name = Centrale_i.Name;
                        CentraliCloud[contcentrali].ModelFamily = Centrale_i.ModelFamily;
                        CentraliCloud[contcentrali].ModelNumber = Centrale_i.ModelNumber;
                        CentraliCloud[contcentrali].Timezone = Centrale_i.Timezone;

                        CentraliCloud[contcentrali].Hornet = Centrale_i.Hornet;
                        CentraliCloud[contcentrali].CmdVersion = Centrale_i.CmdVersion;
                        CentraliCloud[contcentrali].SerialNumber = Centrale_i.SerialNumber;
                        CentraliCloud[contcentrali].PanelGatewayName = Centrale_i.PanelGatewayName;



                        contcentrali += 1; 

                    }
                    
                }

            }
            else rtnrd = 1; //Errore nel server

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO CENTRALI ASSOCIATE
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO QUOTA
        //**
        public byte LeggiQuotaInstallatore(String APIUrl, String ClientID, String Token, ref int QuotaAssegnata, ref int QuotaUsata)
        {
            // LeggiQuotaInstallatore fetches quota usage and reports the assigned quota and the
            // larger of QuotaUsed and BackupQuota. On failure it returns 1 and leaves both ref
            // values untouched.
            byte rtnrd = 0;  //ok
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-" + sAppName;

            try
            {
                MyParam.ClientName = Environment.MachineName;
            }
            //qualora avessi problemi uso un nome fisso
            catch (Exception)
            {
                // Unlike Login, this method falls back to a fixed client-name literal rather than
                // the assembly's product name.
                MyParam.ClientName = "PREVIDIA-STUDIO Client";
            }

            MyParam.ClientInfo = sClientInfo;
            String Query;
            Query = CompilaJSon_Req("GETCONFIGURATIONQUOTAUSAGE", MyParam);
            Response_Parameters_QUOTA ResPar = default(Response_Parameters_QUOTA);
            int rdquota;
            rdquota = EseguiOpCloud(APIUrl, Query, ref ResPar);
            if (rdquota == 0)
            {
                // For example, QuotaAssigned 10, QuotaUsed 3 and BackupQuota 5 give QuotaAssegnata
                // 10 and QuotaUsata 5. A reply without Data throws here, with no try block around
                // it.
                QuotaAssegnata =  ResPar.Data.QuotaAssigned;
                QuotaUsata = ResPar.Data.QuotaUsed;
                if (ResPar.Data.BackupQuota > ResPar.Data.QuotaUsed)
                    QuotaUsata = ResPar.Data.BackupQuota;
            }
            else rtnrd = 1; //Errore nel server

            return rtnrd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO QUOTa
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO CSS
        //**
        public int GetDeviceCSS(String APIUrl, String ClientID, String Token, String SerialNumber, ref String CSS)
        {
            // GetDeviceCSS returns the server status unchanged rather than mapping it to 1. CSS is
            // assigned only when the status is 0.
            int rd = 0;  
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-" + sAppName;
            try
            {
                MyParam.ClientName = Environment.MachineName;
            }
            //qualora avessi problemi uso un nome fisso
            catch (Exception)
            {
                MyParam.ClientName = "Prime/Studio Client";
            }
            MyParam.ClientInfo = sClientInfo;
            MyParam.Serial = SerialNumber;
            String Query;
            Query = CompilaJSon_Req("GETDEVICECSS", MyParam);
            Response_Parameters_CSS ResPar = default(Response_Parameters_CSS);
            rd = EseguiOpCloud(APIUrl, Query, ref ResPar);
            if (rd == 0)
                CSS = ResPar.Data;                
            return rd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO CSS
        //**


        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO DIRECTOPEN
        //**
        public int DirectOpen(String APIUrl, String ClientID, String Token, String IDCentrale, ref String Handle)
        {
            // DirectOpen opens a direct session on panel IDCentrale and returns the handle in
            // Handle. The status comes back unchanged, and Handle is only written on success. The
            // retry loops call it with their DATAUrl as APIUrl.
            int rd = 0;
           
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            // Callers must pass the raw ClientID, because the suffix is added here. Passing an
            // already suffixed id would add it twice.
            MyParam.ClientId = ClientID + "-" + sAppName;
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fieVerInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            string AppName = fieVerInfo.ProductName;
            try
            {
                MyParam.ClientName = Environment.MachineName;
            }
            //qualora avessi problemi uso il nome del'applicazione
            catch (Exception)
            {
                MyParam.ClientName = AppName;
            }
            MyParam.ClientInfo = sClientInfo;
            // A non-numeric IDCentrale throws here, outside any try. In the direct methods the
            // exception reaches their catch and becomes 1.
            MyParam.DeviceId = Convert.ToInt32(IDCentrale);
            String Query;
            Query = CompilaJSon_Req("DIRECTOPEN", MyParam);
            // The reply is parsed with the CSS-shaped overload. Its Data string is the handle,
            // exactly as in Response_Parameters_DIRECTOPEN.
            Response_Parameters_CSS ResPar = default(Response_Parameters_CSS);
            rd = EseguiOpCloud(APIUrl, Query, ref ResPar);
            if (rd == 0)
                Handle = ResPar.Data;
            return rd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO DIRECTOPEN
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO DIRECTCLOSEALLHANDLES
        //**
        public int DirectCloseAllHandles(String APIUrl, String ClientID, String Token)
        {
            // DirectCloseAllHandles asks the server to close every direct handle of the session
            // and returns its status unchanged. The close-all overload logs the outcome.
            int rd = 0;
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-" + sAppName;
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fieVerInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            string AppName = fieVerInfo.ProductName;
            try
            {
                MyParam.ClientName = Environment.MachineName;
            }
            //qualora avessi problemi uso il nome del'applicazione
            catch (Exception)
            {
                MyParam.ClientName = AppName;
            }
            MyParam.ClientInfo = sClientInfo;
            String Query;
            Query = CompilaJSon_Req("DIRECTCLOSEALLHANDLES", MyParam);
            Response_Parameters_DIRECTCLOSEALLHANDLES ResPar = default(Response_Parameters_DIRECTCLOSEALLHANDLES);
            rd = EseguiOpCloud(APIUrl, Query, ref ResPar);
            return rd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO DIRECTCLOSEALLHANDLES
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO DIRECTGETOPENHANDLES
        //**
        public int DirectGetOpenHandles(String APIUrl, String ClientID, String Token, ref OpenHandles[] Handles)
        {
            // DirectGetOpenHandles asks for the session's open handles and returns the server
            // status unchanged.
            int rd = 0;
            int NumOpenCentrali_3 = 0;
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-" + sAppName;
            try
            {
                MyParam.ClientName = Environment.MachineName;
            }
            //qualora avessi problemi uso un nome fisso
            catch (Exception)
            {
                MyParam.ClientName = "Prime/Studio Client";
            }
            MyParam.ClientInfo = sClientInfo;
            String Query;
            Query = CompilaJSon_Req("DIRECTGETOPENHANDLES", MyParam);
            Response_Parameters_DIRECTGETOPENHANDLES ResPar = default(Response_Parameters_DIRECTGETOPENHANDLES);
            rd = EseguiOpCloud(APIUrl, Query, ref ResPar);
            if (rd == 0)
            {
                for (int i = 0; i < (ResPar.Data.Length); i++)
                {
                    NumOpenCentrali_3 += 1;
                }
            }
            return rd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO DIRECTGETOPENHANDLES
        //**

        //**
        //**INIZIO METODO CHIAMATA DI ALTO LIVELLO DIRECTCLOSE
        //**
        public int DirectClose(String APIUrl, String ClientID, String Token, String Handle)
        {
            // DirectClose releases one handle and returns the server status unchanged. The retry
            // loops call it before reopening after a permission error.
            int rd = 0;
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-" + sAppName;
            try
            {
                MyParam.ClientName = Environment.MachineName;
            }
            //qualora avessi problemi uso un nome fisso
            catch (Exception)
            {
                MyParam.ClientName = "Prime/Studio Client";
            }
            MyParam.ClientInfo = sClientInfo;
            MyParam.Handle = Handle;
            String Query;
            Query = CompilaJSon_Req("DIRECTCLOSE", MyParam);
            Response_Parameters_DIRECTCLOSE ResPar = default(Response_Parameters_DIRECTCLOSE);
            rd = EseguiOpCloud(APIUrl, Query, ref ResPar);
            return rd;
        }
        //**
        //**FINE METODO CHIAMATA DI ALTO LIVELLO DIRECTCLOSE
        //**


        //**INIZIO METODO CHIAMATA x BASE64 to string
        //**
        public String Base64Decode2String(String base64EncodedData)
        {
            // The method decodes Base64 and reads the bytes as UTF-8 text. Malformed Base64 raises
            // FormatException from Convert.FromBase64String.
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }
        //**
        //**FINE METODO CHIAMATA BASE64 to string
        //**INIZIO METODO CHIAMATA x BASE64 to byte
        //**
        public byte[] Base64Decode2Byte(String base64EncodedData)
        {
            // The reply's Data must be plain Base64. A null string throws ArgumentNullException
            // and malformed text throws FormatException, and every caller turns both into a return
            // of 1.
            return System.Convert.FromBase64String(base64EncodedData);
        }
        //**
        //**FINE METODO CHIAMATA BASE64 to byte
        //**INIZIO METODO CHIAMATA x BASE64 encode
        //**
        public String Base64Encode2String(byte[] BufferByte)
        {
            // The Base64 text is URL-encoded so it survives both the GET URL and the form body.
            // For example, bytes {1,2,3} give "AQID" unchanged, while {0xFB,0xFF} give "+/8=",
            // sent as "%2b%2f8%3d".
            return System.Web.HttpUtility.UrlEncode(System.Convert.ToBase64String(BufferByte));
        }
        //**
        //**FINE METODO CHIAMATA BASE64 encode
        public String sClientInfo = "PREVIDIA-STUDIO";
        /// <summary>
        /// sAppName is appended after a hyphen to every ClientID, and sClientInfo is sent as
        /// ClientInfo by the quota, CSS and handle methods. Both are public, so changing either
        /// changes how the client identifies itself on every later request.
        /// </summary>
        public String sAppName = "PREVIDIA-STUDIO";
        /// <summary>
        /// The logger is static and shared by all instances. Only the TEST probe, Login and the
        /// close-all overload write to it, at Debug level.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// This is the 512,000-byte reply limit used by most overloads.
        /// </summary>
        private Int64 MaxResponseContentBufferSize_Piccolo = 512000;
        /// <summary>
        /// This is the 1,000,000-byte reply limit used only for the device list.
        /// </summary>
        private Int64 MaxResponseContentBufferSize_Medio = 1000000;
        /// <summary>
        /// This is the 50,000,000-byte reply limit used by EseguiOpCloudLong and
        /// EseguiOpCloud_DirectLong.
        /// </summary>
        private Int64 MaxResponseContentBufferSize_Grande = 50000000;
    }
}
