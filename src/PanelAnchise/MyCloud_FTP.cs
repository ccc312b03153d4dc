/*
 * Wraps a cloud HTTP service that manages files on a remote device identified by a numeric id.
 * Each public operation fills a ParGen and CompilaJSon_Req turns it into a JSON request of the
 * matching DataContract type. An EseguiOpCloud overload, or an upload or download variant, puts
 * that JSON into the URL built from APIUrl, blocks until the reply arrives and reads the JSON
 * status reply. The overloads map the reply's Status and Data to small integer codes, and the
 * public wrappers fold these into byte results: 0 for success, 1 for failure, and 2 or 100 for
 * some service-reported outcomes. Downloads write the reply body under a caller-given folder, as
 * onvif.xml or as a zip extracted into a MyArchive subfolder. Every serialize or deserialize step
 * overwrites the shared ser field.
 */
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Security.Cryptography;
using System.Collections;

namespace PanelAnchise
{
    /// <summary>
    /// Instance class. Every method except IsInsideFolder uses instance state, because each one
    /// writes the shared ser field. Each network call creates its own HttpClient, so no connection
    /// state is kept between calls.
    /// </summary>
    public class MyCloud_FTP
    {
        #region Dichiarazioni Funzioni
        /// <summary>
        /// Reassigned with a new serializer for the concrete type just before each WriteObject or
        /// ReadObject call. It holds only the serializer from the last call, so no code should rely
        /// on its type between calls.
        /// </summary>
        public DataContractJsonSerializer ser;
        #endregion

        #region Definizioni Strutture e Costanti

        #region Parametri oggetti DataMember
        /// <summary>
        /// Input bag that every public operation fills before calling CompilaJSon_Req. IdCentrale
        /// becomes Params.DeviceId in the request. Token, ClientId, Path, NewPath, File, ListaFiles
        /// and Checksum are copied into the request fields of the same meaning.
        /// </summary>
        public class ParGen
        {
            public int IdCentrale, DeviceId;
            public int Address, NumByte, Dev, DevNum;
            public string Username, Password, ClientId, ClientName, ClientInfo, Token, DataBase64;
            public string Path, NewPath;
            public string File;
            public string[] ListaFiles;
            public uint Checksum;
        }
        /// <summary>
        /// A DataMember with no explicit Name is written under its field name. The member names
        /// here are therefore the exact JSON keys the service sees, for example
        /// {"DeviceId":5,"Path":"/dir"}, and renaming a field changes the wire format.
        /// DataContractJsonSerializer also writes internal fields.
        /// </summary>
        [DataContract]
        public class Par_FTPLISTDIR
        {
            [DataMember] internal int DeviceId;
            [DataMember] internal string Path;
        }
        [DataContract]
        public class Par_FTPMAKEDIR
        {
            [DataMember] internal int DeviceId;
            [DataMember] internal string Path;
        }
        [DataContract]
        public class Par_FTPDELDIR
        {
            [DataMember] internal int DeviceId;

            [DataMember] internal string Path;
        }
        [DataContract]
        public class Par_FTPDELFILES
        {
            [DataMember] internal int DeviceId;

            [DataMember] internal string[] Files;
        }
        [DataContract]
        public class Par_FTPDOWNLOADFILES
        {
            [DataMember] internal int DeviceId;

            [DataMember] internal string[] Files;
        }
        [DataContract]
        public class Par_GetDeviceMaps
        {
            [DataMember] internal int DeviceId;
        }
        /// <summary>
        /// Shared by the SetDeviceMaps and SetDeviceOnvif requests. Those two requests differ only
        /// in the Method string.
        /// </summary>
        [DataContract]
        public class Par_SetDeviceOnvif
        {
            [DataMember] internal int DeviceId;
            [DataMember] internal uint Checksum;
        }
        /// <summary>
        /// Carries only the device id. The uploaded file travels in the HTTP body, not in this
        /// JSON.
        /// </summary>
        [DataContract]
        public class Par_FTPUPLOADFILES
        {
            [DataMember] internal int DeviceId;
        }
        [DataContract]
        public class Par_FTPRESET
        {
            [DataMember] internal int DeviceId;
        }
        [DataContract]
        public class Par_FTPRENAME
        {
            [DataMember] internal int DeviceId;
            [DataMember] internal string Path;
            [DataMember] internal string NewPath;
        }
        #endregion

        #region Request*
        /// <summary>
        /// The probe request carries no Token, ClientId, Context or Params, so the service receives
        /// only these four keys.
        /// </summary>
        [DataContract]
        public class Request_Parameters_TEST
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
        }
        /// <summary>
        /// Common request envelope. Node, Name and ClientIP are always sent empty, Method holds the
        /// service's operation name, Token and ClientId identify the caller, and Params nests the
        /// operation's own arguments.
        /// </summary>
        [DataContract]
        public class Request_Parameters_FTPLISTDIR
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;
            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_FTPLISTDIR Params;
        }
        [DataContract]
        public class Request_Parameters_FTPMAKEDIR
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;
            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_FTPMAKEDIR Params;
        }

        [DataContract]
        public class Request_Parameters_FTPDELETEDIR
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;
            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_FTPDELDIR Params;
        }
        [DataContract]
        public class Request_Parameters_FTPRENAME
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;
            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_FTPRENAME Params;
        }
        [DataContract]
        public class Request_Parameters_FTPDELETEFILES
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;
            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_FTPDELFILES Params;
        }

        /// <summary>
        /// Used by both the GetDeviceMaps and GetDeviceOnvif requests, which send only the device
        /// id.
        /// </summary>
        [DataContract]
        public class Request_Parameters_GetDeviceMaps
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;
            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_GetDeviceMaps Params;
        }
        [DataContract]
        public class Request_Parameters_FTPDOWNLOADFILES
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;

            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_FTPDOWNLOADFILES Params;
        }
        [DataContract]
        public class Request_Parameters_FTPUPLOADFILES
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;

            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_FTPUPLOADFILES Params;
        }
        /// <summary>
        /// Used by both SetDeviceMaps and SetDeviceOnvif. Its Params carry the Checksum computed by
        /// the caller.
        /// </summary>
        [DataContract]
        public class Request_Parameters_SetDeviceOnvif
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;

            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_SetDeviceOnvif Params;
        }
        /// <summary>
        /// Same envelope as the other requests. CompilaJSon_Req leaves Context unset here, so it is
        /// serialized as null.
        /// </summary>
        [DataContract]
        public class Request_Parameters_FTPRESET
        {
            [DataMember] internal string Node;
            [DataMember] internal string Name;
            [DataMember] internal string ClientIP;
            [DataMember] internal string Method;
            [DataMember] internal string Token;
            [DataMember] internal string Context;
            [DataMember] internal string ClientId;
            [DataMember] internal Par_FTPRESET Params;

        }
        #endregion

        #region Response*
        /// <summary>
        /// Minimal reply shape. Status 0 means the service accepted the call, and Data carries an
        /// operation-specific string.
        /// </summary>
        [DataContract]
        public class Response_Test
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal string Data;
        }
        /// <summary>
        /// One directory entry as returned by the list operation. Names must match the service's
        /// JSON keys, and FtpListDir copies every field into a File_Directory.
        /// </summary>
        [DataContract]
        public class Par_Ret_FTPLISTDIR
        {
            [DataMember] internal string Name;
            [DataMember] internal string Type;
            [DataMember] internal string Permissions;
            [DataMember] internal int Number;
            [DataMember] internal string User;
            [DataMember] internal string Group;
            [DataMember] internal int Size;
            [DataMember] internal string Date;
        }
        /// <summary>
        /// A missing or null Data array is reported as code 10 by the matching EseguiOpCloud
        /// overload, even when Status is 0.
        /// </summary>
        [DataContract]
        public class Response_Parameters_DIR
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal Par_Ret_FTPLISTDIR[] Data;
        }
        /// <summary>
        /// This and the following reply types share the same Status/ErrMsg/ts/Data shape. What
        /// counts as success in Data is decided separately by each EseguiOpCloud overload.
        /// </summary>
        [DataContract]
        public class Response_Parameters_MKDIR
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal string Data;
        }
        [DataContract]
        public class Response_Parameters_DELDIR
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal string Data;
        }
        [DataContract]
        public class Response_Parameters_DELFILES
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal string Data;
        }
        [DataContract]
        public class Response_Parameters_FTPRENAME
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal string Data;
        }
        /// <summary>
        /// Used both for JSON status replies of download operations and for the Status 68 check.
        /// The downloaded bytes themselves are not carried in Data.
        /// </summary>
        [DataContract]
        public class Response_Parameters_FTPDOWNLOADFILES
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal string Data;
        }
        [DataContract]
        public class Response_Parameters_FTPUPLOADFILES
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal string Data;
        }
        [DataContract]
        public class Response_Parameters_RESET
        {
            [DataMember] internal int Status;
            [DataMember] internal string ErrMsg;
            [DataMember] internal string ts;
            [DataMember] internal string Data;
        }
        #endregion

        #endregion


        #region Compila Param
        /// <summary>
        /// Returns the JSON request text for the operation named in Metodo. It builds the request
        /// object for that case, writes it into a memory stream and reads the stream back as a
        /// string. An unrecognised Metodo writes nothing and returns an empty string. A null
        /// ListaFiles in the FTPDOWNLOADFILES case throws, and nothing here catches it.
        /// </summary>
        public string CompilaJSon_Req(String Metodo, ParGen MyParam)
        {
            string sRet = "";

            // Each call gets a fresh stream, so the returned string contains only this request.
            MemoryStream ms = new MemoryStream();

            Request_Parameters_TEST p1;
            Request_Parameters_FTPLISTDIR p2;
            Request_Parameters_FTPMAKEDIR p3;
            Request_Parameters_FTPDELETEDIR p4;
            Request_Parameters_FTPRENAME p5;
            Request_Parameters_FTPDELETEFILES p6;
            Request_Parameters_GetDeviceMaps p7;
            Request_Parameters_SetDeviceOnvif p8;
            Request_Parameters_FTPDOWNLOADFILES p9;
            Request_Parameters_FTPUPLOADFILES p10;

            switch (Metodo)
            {
                case "TEST":
                    p1 = new Request_Parameters_TEST();

                    p1.Node = "";
                    p1.Name = "";
                    p1.ClientIP = "";
                    p1.Method = "test";
                    // The test request sets only Method and leaves the three envelope fields
                    // empty.
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_TEST));
                    ser.WriteObject(ms, p1);
                    break;

                case "FTPLISTDIR":
                    p2 = new Request_Parameters_FTPLISTDIR();

                    p2.Node = "";
                    p2.Name = "";
                    p2.ClientIP = "";
                    p2.Method = "FtpListDir";
                    p2.Token = MyParam.Token;
                    // Every authenticated case except FTPRESET sends this same fixed Context
                    // value.
                    p2.Context = "fire";
                    p2.ClientId = MyParam.ClientId;
                    p2.Params = new Par_FTPLISTDIR();
                    p2.Params.DeviceId = MyParam.IdCentrale;
                    p2.Params.Path = MyParam.Path;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_FTPLISTDIR));
                    ser.WriteObject(ms, p2);
                    break;

                case "FTPMAKEDIR":
                    p3 = new Request_Parameters_FTPMAKEDIR();

                    p3.Node = "";
                    p3.Name = "";
                    p3.ClientIP = "";
                    p3.Method = "FtpMakeDir";
                    p3.Token = MyParam.Token;
                    p3.Context = "fire";
                    p3.ClientId = MyParam.ClientId;
                    p3.Params = new Par_FTPMAKEDIR();
                    p3.Params.DeviceId = MyParam.IdCentrale;
                    p3.Params.Path = MyParam.Path;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_FTPMAKEDIR));
                    ser.WriteObject(ms, p3);
                    break;

                case "FTPDELETEDIR":
                    p4 = new Request_Parameters_FTPDELETEDIR();

                    p4.Node = "";
                    p4.Name = "";
                    p4.ClientIP = "";
                    p4.Method = "FtpDeleteDir";
                    p4.Token = MyParam.Token;
                    p4.Context = "fire";
                    p4.ClientId = MyParam.ClientId;
                    p4.Params = new Par_FTPDELDIR();
                    p4.Params.DeviceId = MyParam.IdCentrale;
                    p4.Params.Path = MyParam.Path;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_FTPDELETEDIR));
                    ser.WriteObject(ms, p4);
                    break;

                case "FTPRENAME":
                    p5 = new Request_Parameters_FTPRENAME();

                    p5.Node = "";
                    p5.Name = "";
                    p5.ClientIP = "";
                    p5.Method = "FtpRename";
                    p5.Token = MyParam.Token;
                    p5.Context = "fire";
                    p5.ClientId = MyParam.ClientId;
                    p5.Params = new Par_FTPRENAME();
                    p5.Params.DeviceId = MyParam.IdCentrale;
                    p5.Params.Path = MyParam.Path;
                    p5.Params.NewPath = MyParam.NewPath;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_FTPRENAME));
                    ser.WriteObject(ms, p5);
                    break;

                case "FTPDELETEFILES":
                    p6 = new Request_Parameters_FTPDELETEFILES();

                    p6.Node = "";
                    p6.Name = "";
                    p6.ClientIP = "";
                    p6.Method = "FtpDeleteFiles";
                    p6.Token = MyParam.Token;
                    p6.Context = "fire";
                    p6.ClientId = MyParam.ClientId;
                    p6.Params = new Par_FTPDELFILES();
                    p6.Params.DeviceId = MyParam.IdCentrale;
                    // Wraps the single ParGen.File in a one-element array. Deleting several files
                    // therefore takes several calls.
                    p6.Params.Files = new string[1];
                    p6.Params.Files[0] = MyParam.File;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_FTPDELETEFILES));
                    ser.WriteObject(ms, p6);
                    break;

                // Same request type as GetDeviceMaps below; only the Method string differs.
                case "GetDeviceOnvif":
                    p7 = new Request_Parameters_GetDeviceMaps();

                    p7.Node = "";
                    p7.Name = "";
                    p7.ClientIP = "";
                    p7.Method = "GetDeviceOnvif";
                    p7.Token = MyParam.Token;
                    p7.Context = "fire";
                    p7.ClientId = MyParam.ClientId;
                    p7.Params = new Par_GetDeviceMaps();
                    p7.Params.DeviceId = MyParam.IdCentrale;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_GetDeviceMaps));
                    ser.WriteObject(ms, p7);
                    break;

                case "GetDeviceMaps":
                    p7 = new Request_Parameters_GetDeviceMaps();

                    p7.Node = "";
                    p7.Name = "";
                    p7.ClientIP = "";
                    p7.Method = "GetDeviceMaps";
                    p7.Token = MyParam.Token;
                    p7.Context = "fire";
                    p7.ClientId = MyParam.ClientId;
                    p7.Params = new Par_GetDeviceMaps();
                    p7.Params.DeviceId = MyParam.IdCentrale;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_GetDeviceMaps));
                    ser.WriteObject(ms, p7);
                    break;

                // Same request type and Checksum as SetDeviceOnvif below; only the Method string
                // differs.
                case "SetDeviceMaps":
                    p8 = new Request_Parameters_SetDeviceOnvif();

                    p8.Node = "";
                    p8.Name = "";
                    p8.ClientIP = "";
                    p8.Method = "SetDeviceMaps";
                    p8.Token = MyParam.Token;
                    p8.Context = "fire";
                    p8.ClientId = MyParam.ClientId;
                    p8.Params = new Par_SetDeviceOnvif();
                    p8.Params.DeviceId = MyParam.IdCentrale;
                    p8.Params.Checksum = MyParam.Checksum;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_SetDeviceOnvif));
                    ser.WriteObject(ms, p8);
                    break;

                case "SetDeviceOnvif":
                    p8 = new Request_Parameters_SetDeviceOnvif();

                    p8.Node = "";
                    p8.Name = "";
                    p8.ClientIP = "";
                    p8.Method = "SetDeviceOnvif";
                    p8.Token = MyParam.Token;
                    p8.Context = "fire";
                    p8.ClientId = MyParam.ClientId;
                    p8.Params = new Par_SetDeviceOnvif();
                    p8.Params.DeviceId = MyParam.IdCentrale;
                    p8.Params.Checksum = MyParam.Checksum;

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_SetDeviceOnvif));
                    ser.WriteObject(ms, p8);
                    break;

                case "FTPDOWNLOADFILES":
                    p9 = new Request_Parameters_FTPDOWNLOADFILES();

                    p9.Node = "";
                    p9.Name = "";
                    p9.ClientIP = "";
                    p9.Method = "FtpDownloadFiles";
                    p9.Token = MyParam.Token;
                    p9.Context = "fire";
                    p9.ClientId = MyParam.ClientId;
                    p9.Params = new Par_FTPDOWNLOADFILES();
                    p9.Params.DeviceId = MyParam.IdCentrale;
                    // Clone gives the request its own array, so later changes to the caller's
                    // array do not affect it. A null ListaFiles throws NullReferenceException to
                    // the caller.
                    p9.Params.Files = (string[])MyParam.ListaFiles.Clone();

                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_FTPDOWNLOADFILES));
                    ser.WriteObject(ms, p9);
                    break;

                case "FTPUPLOADFILES":
                    p10 = new Request_Parameters_FTPUPLOADFILES();

                    p10.Node = "";
                    p10.Name = "";
                    p10.ClientIP = "";
                    p10.Method = "FtpUploadFiles";
                    p10.Token = MyParam.Token;
                    p10.Context = "fire";
                    p10.ClientId = MyParam.ClientId;
                    p10.Params = new Par_FTPUPLOADFILES();
                    p10.Params.DeviceId = MyParam.IdCentrale;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_FTPUPLOADFILES));
                    ser.WriteObject(ms, p10);
                    break;

                case "FTPRESET":
                    // Context is not assigned in this case, so the JSON carries it as null.
                    Request_Parameters_FTPRESET p11 = new Request_Parameters_FTPRESET();
                    p11.Node = "";
                    p11.Name = "";
                    p11.ClientIP = "";
                    p11.Method = "FtpReset";
                    p11.Token = MyParam.Token;
                    p11.ClientId = MyParam.ClientId;
                    p11.Params = new Par_FTPRESET();
                    p11.Params.DeviceId = MyParam.IdCentrale;
                    ser = new DataContractJsonSerializer(typeof(Request_Parameters_FTPRESET));
                    ser.WriteObject(ms, p11);
                    break;
            }

            // Rewinds to the start before reading, because WriteObject leaves the position at the
            // end of the written JSON. Without this ReadToEnd would return an empty string.
            ms.Position = 0;
            StreamReader sr = new StreamReader(ms);
            sRet = sr.ReadToEnd();

            return sRet;
        }
        #endregion

        #region Esegui OpCloud
        /// <summary>
        /// Sends the test request. Returns 0 only when Status is 0 and Data is exactly "OK". Status
        /// 0 with any other Data returns 1, and a nonzero Status is returned as is. Any exception
        /// returns 1, so a service Status of 1 and a transport failure give the same code. p2 is
        /// assigned only after a successful parse.
        /// </summary>
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Test p2)
        {
            try
            {
                // Each call creates its own client; nothing is reused between calls.
                HttpClient httpClient = new HttpClient();
                // Limits buffered reply bodies to 256000 bytes. A larger body makes the request
                // task fail, and the catch turns that into 1.
                httpClient.MaxResponseContentBufferSize = 256000;
                // APIUrl is a composite format string whose {0} placeholder receives the JSON.
                // Here the JSON is inserted without EscapeDataString, unlike the list, mkdir,
                // delete and rename overloads. Braces in APIUrl other than the placeholder throw
                // FormatException, which returns 1.
                Uri uri = new Uri(string.Format(APIUrl, sJSon));
                var task = httpClient.GetAsync(uri);
                // Waits by spinning on IsCompleted. If the request failed, task.Result then
                // throws, and the catch turns that into 1.
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }
                ser = new DataContractJsonSerializer(typeof(Response_Test));
                // ReadObject throws on a body that is not JSON of this shape, for example an HTML
                // error page. In that case p2 keeps whatever the caller passed in.
                p2 = (Response_Test)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                {
                    if (p2.Data == "OK")
                        return 0;
                    else return 1;
                }
                else return p2.Status;
            }
            catch (Exception e)
            {
                return 1;
            }
        }
        /// <summary>
        /// Directory listing. The JSON is escaped before substitution, so for example {"a":1}
        /// becomes %7B%22a%22%3A1%7D in the URL. The HTTP status code is not checked; the JSON body
        /// alone decides the result.
        /// </summary>
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_DIR p2)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                Uri uri = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                var task = httpClient.GetAsync(uri);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_DIR));
                p2 = (Response_Parameters_DIR)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                {
                    // Status 0 with no Data array gives 10, which FtpListDir reports to its caller
                    // as 2.
                    if (p2.Data == null) return 10;
                    return 0;
                }
                else return p2.Status;
            }
            catch
            {
                return 1;
            }

        }
        /// <summary>
        /// Success depends only on Status. Data is not examined.
        /// </summary>
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_MKDIR p2)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                Uri uri = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                var task = httpClient.GetAsync(uri);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_MKDIR));
                p2 = (Response_Parameters_MKDIR)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                    return 0;
                else return p2.Status;
            }
            catch
            {
                return 1;
            }

        }
        /// <summary>
        /// Data must be exactly the string "true". Status 0 with any other Data returns -1, which
        /// FtpDeleteDir turns into 100.
        /// </summary>
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_DELDIR p2)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                Uri uri = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                var task = httpClient.GetAsync(uri);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_DELDIR));
                p2 = (Response_Parameters_DELDIR)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                {
                    // The comparison is ordinal and case-sensitive, so "True" counts as a failure.
                    if (p2.Data == "true")
                        return 0;
                    else return -1;
                }
                else return p2.Status;
            }
            catch
            {
                return 1;
            }

        }
        /// <summary>
        /// Data must be exactly "1" for success. Any other value with Status 0 returns -1, which
        /// FtpDeleteFiles turns into 100.
        /// </summary>
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_DELFILES p2)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                Uri uri = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                var task = httpClient.GetAsync(uri);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_DELFILES));
                p2 = (Response_Parameters_DELFILES)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                {
                    if (p2.Data == "1")
                        return 0;
                    else return -1;
                }
                else return p2.Status;
            }
            catch
            {
                return 1;
            }

        }
        /// <summary>
        /// Like the mkdir overload, only Status is looked at.
        /// </summary>
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_FTPRENAME p2)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                Uri uri = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                var task = httpClient.GetAsync(uri);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_FTPRENAME));
                p2 = (Response_Parameters_FTPRENAME)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                    return 0;
                else return p2.Status;
            }
            catch
            {
                return 1;
            }

        }

        /// <summary>
        /// Downloads the camera configuration and writes the raw body to onvif.xml under pathData,
        /// replacing any existing file. An HTTP error status, or a JSON body with a nonzero Status,
        /// returns 1 and leaves the file untouched, except Status 68 (no list), which returns 0
        /// with no file. p2 is left as passed in.
        /// </summary>
        public int EseguiOpCloudGetDeviceOnvif(String APIUrl, String sJSon, String pathData, ref Response_Parameters_FTPDOWNLOADFILES p2)
        {
            try
            {

                // Builds the target path by plain concatenation with a backslash. A pathData
                // ending in a backslash still works, since the doubled separator is normally
                // accepted by Windows file APIs.
                string pdnp = pathData + @"\onvif.xml";
                HttpClient httpClient = new HttpClient();
                // Allows 5 minutes 30 seconds for the download, instead of HttpClient's default
                // timeout.
                TimeSpan tm = new TimeSpan(0, 5, 30);
                httpClient.Timeout = tm;
                // Raises the buffered body limit to 50,000,000 bytes, so a configuration file up
                // to that size fits.
                httpClient.MaxResponseContentBufferSize = 50000000;
                // The JSON is substituted unescaped, as in the test and reset overloads.
                Uri uri = new Uri(string.Format(APIUrl, sJSon));
                var task = httpClient.GetAsync(uri);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                // The status code is checked only after the body stream has been obtained. An
                // error reply returns 1 before any parsing or file write.
                if (!task.Result.IsSuccessStatusCode) return 1;
                try
                {
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_FTPDOWNLOADFILES));
                    Response_Parameters_FTPDOWNLOADFILES esito = (Response_Parameters_FTPDOWNLOADFILES)ser.ReadObject(task2.Result);
                    // Status 68 means the service holds no camera list: no file, as the caller expects.
                    if (esito.Status == 68) return 0;
                    if (esito.Status != 0) return 1;
                }
                catch
                {
                    // Not a JSON status object, so the body is the configuration file itself.
                }
                // ReadObject advanced the stream during the JSON attempt. Rewinding makes the file
                // receive the full body from its first byte.
                task2.Result.Seek(0, SeekOrigin.Begin);

                // The body was fully buffered by GetAsync, so Length is known. It stays below the
                // 50,000,000 limit, which makes the Int32 conversion on the next line safe from
                // overflow.
                byte[] byStr = new byte[task2.Result.Length];
                task2.Result.Read(byStr, 0, Convert.ToInt32(task2.Result.Length));

                try
                {
                    // File.Delete does not throw when the file is missing. A missing folder does
                    // throw, and the inner catch turns that into 1.
                    File.Delete(pdnp);
                    FileStream fss = new FileStream(pdnp, FileMode.Create);
                    BinaryWriter bws = new BinaryWriter(fss);

                    bws.Write(byStr);
                    // Closing the writer also closes the FileStream underneath and flushes the
                    // bytes to disk before 0 is returned.
                    bws.Close();
                    return 0;


                }
                catch (Exception e)
                {
                    return 1;

                }
            }
            catch (Exception e)
            {
                return 1;
            }
        }

        /// <summary>
        /// Downloads an archive for the list or maps request and extracts it into
        /// pathData\MyArchive. It first removes any previous zip and empties MyArchive while
        /// keeping the folder itself. Returns 0 after extraction and 1 on any failure. A JSON reply
        /// with Status 68 also returns 1, after map.xml is deleted. When the reply parses as JSON,
        /// p2 holds it, which GetDeviceMaps reads.
        /// </summary>
        public int EseguiOpCloud(String APIUrl, String sJSon, String pathData, ref Response_Parameters_FTPDOWNLOADFILES p2)
        {
            try
            {
                String pdn = pathData + @"\MyArchive.zip";

                // Removes the old archive and the extracted contents before downloading. After a
                // failed download the folder therefore holds nothing from earlier calls.
                if (File.Exists(pdn)) File.Delete(pdn);
                if (Directory.Exists(pathData + @"\MyArchive"))
                {
                    DirectoryInfo downloadedMessageInfo = new DirectoryInfo(pathData + @"\MyArchive");

                    foreach (FileInfo file in downloadedMessageInfo.GetFiles())
                    {
                        file.Delete();
                    }
                    // Delete(true) removes each subfolder recursively, including its files.
                    foreach (DirectoryInfo subDirectory in downloadedMessageInfo.GetDirectories())
                    {
                        subDirectory.Delete(true);
                    }
                }
                HttpClient httpClient = new HttpClient();
                TimeSpan tm = new TimeSpan(0, 5, 30);
                httpClient.Timeout = tm;
                httpClient.MaxResponseContentBufferSize = 50000000;
                // Unlike the onvif download, this overload escapes the JSON before placing it in
                // the URL.
                Uri uri = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                var task = httpClient.GetAsync(uri);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                // There is no spin wait on task2; reading task2.Result below blocks until the
                // stream is ready.
                try
                {
                    ser = new DataContractJsonSerializer(typeof(Response_Parameters_FTPDOWNLOADFILES));
                    p2 = (Response_Parameters_FTPDOWNLOADFILES)ser.ReadObject(task2.Result);
                    // Status 68 means there is nothing to download. The stale map.xml is deleted
                    // so no old map stays behind, and 1 is returned so GetDeviceMaps can tell this
                    // case apart by reading p2.Status.
                    if (p2.Status == 68)
                    {
                        if (File.Exists(pathData + @"\map.xml")) File.Delete(pathData + @"\map.xml");
                        return 1;
                    }
                }
                catch
                {
                    // The body is not a JSON status object, so it is taken as the archive. The
                    // stream is rewound because ReadObject may already have consumed bytes.
                    task2.Result.Seek(0, SeekOrigin.Begin);
                }
                byte[] byStr = new byte[task2.Result.Length];
                task2.Result.Read(byStr, 0, Convert.ToInt32(task2.Result.Length));
                // FileMode.Create overwrites any file at that path. The zip was also deleted
                // earlier in this method.
                FileStream fs = new FileStream(pdn, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(byStr);
                bw.Close();

                try
                {
                    // Every entry is checked before anything is extracted. A single entry that
                    // resolves outside MyArchive returns 1 with no file extracted.
                    using (ZipFile zip = ZipFile.Read(pdn))
                    {
                        // GetFullPath normalises the destination once, so IsInsideFolder compares
                        // entries against an absolute, canonical base.
                        string destDir = Path.GetFullPath(pathData + @"\MyArchive");
                        foreach (ZipEntry entry in zip)
                        {
                            if (!IsInsideFolder(destDir, entry.FileName))
                                return 1;
                        }
                        // ExtractAll uses the library's default overwrite behaviour. The folder
                        // was emptied earlier in this method, so existing files are not expected.
                        zip.ExtractAll(pathData + @"\MyArchive");
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    return 1;
                }
            }
            catch (Exception e)
            {
                return 1;
            }
        }
        /// <summary>
        /// Reset request. The JSON goes into the URL unescaped, and success depends only on Status
        /// being 0.
        /// </summary>
        public int EseguiOpCloud(String APIUrl, String sJSon, ref Response_Parameters_RESET p2)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 256000;
                Uri uri = new Uri(string.Format(APIUrl, sJSon));
                var task = httpClient.GetAsync(uri);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_RESET));
                p2 = (Response_Parameters_RESET)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                    return 0;
                else return p2.Status;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// True when entryName, combined with baseDir and normalised, stays inside baseDir. Example
        /// with baseDir C:\Data\MyArchive: "maps/a.xml" resolves to C:\Data\MyArchive\maps\a.xml
        /// and passes, while "../x.txt" resolves to C:\Data\x.txt and fails. A rooted entry
        /// replaces baseDir in Path.Combine and fails unless it points inside.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string entryName)
        {
            // Appending the separator stops a sibling such as C:\Data\MyArchive2 from matching the
            // prefix C:\Data\MyArchive.
            string basePrefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, entryName));
            // The second test accepts an entry that resolves to the base folder itself, such as
            // "./". The comparison ignores case, as Windows paths do.
            return fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase)
                || string.Equals(fullPath.TrimEnd(Path.DirectorySeparatorChar), baseDir.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Wraps the stream in a single form-data part whose FileName is the given name, exactly as
        /// passed. The outer MultipartFormDataContent supplies the boundary. The returned content
        /// owns the stream and reads it when the request is sent.
        /// </summary>
        private MultipartFormDataContent GetMultipartFormDataContent(Stream stream, string fileName)
        {
            var sc = new StreamContent(stream);
            sc.Headers.ContentType = MediaTypeHeaderValue.Parse("multipart/form-data");
            sc.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { FileName = fileName };

            return new MultipartFormDataContent() { sc };
        }

        /// <summary>
        /// Posts the JSON in the URL and, when MyFileName is not empty, the file as a multipart
        /// form body. An empty MyFileName sends a POST with no body. Returns 0 for Status 0, the
        /// Status otherwise, and 1 when the file cannot be opened or the call fails.
        /// </summary>
        public int EseguiUploadOnvifMap(String APIUrl, String sJSon, String MyFileName, ref Response_Parameters_FTPUPLOADFILES p2)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 50000000;
                TimeSpan tm = new TimeSpan(0, 5, 30);
                httpClient.Timeout = tm;
                Uri uri = new Uri(string.Format(APIUrl, sJSon));
                HttpRequestMessage httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, uri);
                if (MyFileName != "")
                {
                    // FileMode.Open throws if the file is missing; the catch below turns that into
                    // 1.
                    httpRequestMessage.Content = GetMultipartFormDataContent(new FileStream(MyFileName, FileMode.Open), MyFileName);
                }

                var task = httpClient.SendAsync(httpRequestMessage);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_FTPUPLOADFILES));
                p2 = (Response_Parameters_FTPUPLOADFILES)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                    return 0;
                else return p2.Status;
            }
            catch (Exception e)
            {
                return 1;
            }
        }

        /// <summary>
        /// Posts the file as a raw body rather than a multipart form. Unlike EseguiUploadOnvifMap,
        /// MyFileName must name an existing file, otherwise the open throws and the method returns
        /// 1.
        /// </summary>
        public int EseguiUploadFile(String APIUrl, String sJSon, String MyFileName, ref Response_Parameters_FTPUPLOADFILES p2)
        {
            try
            {
                HttpClient httpClient = new HttpClient();
                httpClient.MaxResponseContentBufferSize = 50000000;
                TimeSpan tm = new TimeSpan(0, 5, 30);
                httpClient.Timeout = tm;
                Uri uri = new Uri(string.Format(APIUrl, sJSon));
                HttpRequestMessage httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, uri);
                httpRequestMessage.Content = new StreamContent(new FileStream(MyFileName, FileMode.Open));
                // StreamContent carries no content type of its own, so the header is added here to
                // mark the body as raw bytes.
                httpRequestMessage.Content.Headers.Add("Content-Type", "application/octet-stream");

                var task = httpClient.SendAsync(httpRequestMessage);
                while (!task.IsCompleted) { }

                Task<Stream> task2 = task.Result.Content.ReadAsStreamAsync();
                while (!task2.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_FTPUPLOADFILES));
                p2 = (Response_Parameters_FTPUPLOADFILES)ser.ReadObject(task2.Result);

                if (p2.Status == 0)
                    return 0;
                else return p2.Status;
            }
            catch (Exception e)
            {
                return 1;
            }
        }

        #endregion

        #region Cloud Call Function

        #region test
        /// <summary>
        /// Sends the parameterless test request. Returns 0 only when the service answers Status 0
        /// with Data "OK", and 1 for any other answer or failure.
        /// </summary>
        public byte test(string APIUrl)
        {
            byte nRet = 0;

            try
            {
                // Compila Json per richiesta
                ParGen myPar = new ParGen();
                // The test request reads nothing from myPar, so an empty ParGen is enough.
                string sReqJSon = CompilaJSon_Req("TEST", myPar);
                Response_Test ResTest = null;
                int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, ref ResTest);
                if (nRetOpCloud == 0) nRet = 0;
                else nRet = 1;
            }
            catch
            {
                nRet = 1;
            }
            // FINE
            return nRet;

        }
        #endregion

        #region FtpListDir
        /// <summary>
        /// Public copy of a listing entry. Par_Ret_FTPLISTDIR members are internal, so callers
        /// outside the assembly receive this type instead.
        /// </summary>
        public class File_Directory
        {
            public string Name;
            public string Type;
            public string Permissions;
            public int Number;
            public string User;
            public string Group;
            public int Size;
            public string Date;
        }


        /// <summary>
        /// Lists MyPath on the device. Returns 0 with FileDir replaced by the entries sorted by
        /// Name, 2 when the service answers Status 0 without data, and 1 otherwise. FileDir is
        /// untouched on 1 and 2. A non-numeric IDCentrale throws FormatException to the caller,
        /// since that conversion is outside any try.
        /// </summary>
        public byte FtpListDir(string APIUrl, string IDCentrale, string ClientID, string Token, string MyPath, ref File_Directory[] FileDir)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            // This operation sends ClientID with a fixed suffix appended. FtpMakeDir,
            // FtpDeleteDir, FtpRename and FtpReset send ClientID unchanged.
            myPar.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                // MachineName can throw when the name cannot be read; the fallback keeps a usable
                // ClientName.
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }

            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);
            myPar.Path = MyPath;

            string sReqJSon = CompilaJSon_Req("FTPLISTDIR", myPar);
            Response_Parameters_DIR ResLD = null;
            int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, ref ResLD);
            if (nRetOpCloud == 0)
            {
                nRet = 0;
                // OrderBy uses the default string comparer and is stable, so entries with equal
                // names keep the service's order.
                IEnumerable<Par_Ret_FTPLISTDIR> Par_Ret_FTPLISTDir = ResLD.Data.OrderBy(Par_Ret_FTPLISTDIR => Par_Ret_FTPLISTDIR.Name);

                // The array is sized from the unsorted data. The sorted sequence has the same
                // count, so every slot is filled.
                FileDir = new File_Directory[ResLD.Data.Length];
                int n = 0;
                foreach (Par_Ret_FTPLISTDIR item in Par_Ret_FTPLISTDir)
                {
                    FileDir[n] = new File_Directory();
                    FileDir[n].Name = item.Name;
                    FileDir[n].Type = item.Type;
                    FileDir[n].Permissions = item.Permissions;
                    FileDir[n].Number = item.Number;
                    FileDir[n].User = item.User;
                    FileDir[n].Group = item.Group;
                    FileDir[n].Size = item.Size;
                    FileDir[n].Date = item.Date;
                    n++;
                }
            }
            else if (nRetOpCloud == 10)
            {
                // Code 10 from the list overload means Status 0 with no Data array.
                nRet = 2;
            }
            else
                nRet = 1;
            // FINE
            return nRet;
        }
        #endregion
        #region FtpMakeDir
        /// <summary>
        /// Creates MyDirName on the device. Returns 0 when the service answers Status 0 and 1 for
        /// anything else, including transport failures.
        /// </summary>
        public byte FtpMakeDir(string APIUrl, string IDCentrale, string ClientID, string Token, string MyDirName)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID;

            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);
            myPar.Path = MyDirName;

            string sReqJSon = CompilaJSon_Req("FTPMAKEDIR", myPar);
            Response_Parameters_MKDIR ResMD = null;
            int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, ref ResMD);
            if (nRetOpCloud == 0)
                nRet = 0;
            else nRet = 1;
            // FINE
            return nRet;
        }



        #endregion
        #region FtpDeleteDir
        /// <summary>
        /// Deletes a directory. Returns 0 when the service confirms with Data "true", 100 when it
        /// answers Status 0 without that confirmation, and 1 for a nonzero Status or a failure.
        /// </summary>
        public byte FtpDeleteDir(string APIUrl, string IDCentrale, string ClientID, string Token, string MyDirName)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID;
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);
            myPar.Path = MyDirName;

            string sReqJSon = CompilaJSon_Req("FTPDELETEDIR", myPar);
            Response_Parameters_DELDIR ResDD = null;
            int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, ref ResDD);
            if (nRetOpCloud == 0)
                nRet = 0;
            else if (nRetOpCloud == -1)
                nRet = 100;
            else nRet = 1;
            // FINE
            return nRet;
        }
        #endregion

        #region FtpDeleteFiles
        /// <summary>
        /// Deletes one file, whose name ends up as the single element of the request's Files array.
        /// Results follow FtpDeleteDir: 0 confirmed (Data "1"), 100 answered without confirmation,
        /// 1 otherwise.
        /// </summary>
        public byte FtpDeleteFiles(string APIUrl, string IDCentrale, string ClientID, string Token, string MyFileName)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);
            myPar.File = MyFileName;
            string sReqJSon = CompilaJSon_Req("FTPDELETEFILES", myPar);
            Response_Parameters_DELFILES ResDF = null;
            int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, ref ResDF);
            if (nRetOpCloud == 0)
                nRet = 0;
            else if (nRetOpCloud == -1)
                nRet = 100;
            else nRet = 1;
            // FINE
            return nRet;
        }
        #endregion
        #region FtpRename
        /// <summary>
        /// Renames OldPath to NewPath on the device. Returns 0 for Status 0 and 1 for anything
        /// else.
        /// </summary>
        public byte FtpRename(string APIUrl, string IDCentrale, string ClientID, string Token, string OldPath, string NewPath)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID;
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);
            myPar.Path = OldPath;
            myPar.NewPath = NewPath;

            string sReqJSon = CompilaJSon_Req("FTPRENAME", myPar);
            Response_Parameters_FTPRENAME ResFTP = null;
            int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, ref ResFTP);
            if (nRetOpCloud == 0)
                nRet = 0;
            else nRet = 1;
            // FINE
            return nRet;
        }
        #endregion


        /// <summary>
        /// Rewrites the file in place, turning each lone LF into CR LF and leaving existing CR LF
        /// pairs alone. Example: bytes 61 0A 62 become 61 0D 0A 62, while 61 0D 0A 62 stays
        /// unchanged.
        /// </summary>
        public void Unix2Dos(string fileName)
        {
            // CR LF
            byte[] windowsCrLF = new byte[] { 13, 10 };
            // The whole file is read into memory before it is opened for writing. The output
            // overwrites the same bytes it is computed from, so the read must come first.
            byte[] byteContents = File.ReadAllBytes(fileName);

            // OpenWrite does not truncate. The SetLength call at the end fixes the final length.
            using (FileStream fileStream = File.OpenWrite(fileName))
            {
                BinaryWriter writer = new BinaryWriter(fileStream);
                int position = 0;
                int index = 0;

                do
                {
                    // Searches for the next LF from position. position always marks the first byte
                    // not yet written.
                    index = Array.IndexOf<byte>(byteContents, 0x0A, position);

                    if (index >= 0)
                    {
                        // if 0x0A is preceeded by 0x0D then don't replace it with windowsCrLF
                        // because the pair 0x0D,0x0A is treated as a single CRLF
                        if (index > 0 && byteContents[index - 1] == 0x0D)
                        {
                            // A CR LF pair is already in Windows form, so the bytes up to and
                            // including the LF are copied unchanged.
                            writer.Write(byteContents, position, index - position + 1);
                        }
                        else
                        {
                            // For a lone LF, the bytes before it are copied and CR LF is written
                            // in its place. Example: for 61 0A 62 at index 1, "a" is written, then
                            // 0D 0A.
                            writer.Write(byteContents, position, index - position);
                            writer.Write(windowsCrLF);
                        }
                        position = index + 1;
                    }
                }
                while (index >= 0);

                // Copies the tail after the last LF, or the whole file when it has no LF.
                writer.Write(byteContents, position, byteContents.Length - position);
                // Cuts the file at the current write position. A shorter output would otherwise
                // keep leftover bytes from the original contents.
                fileStream.SetLength(fileStream.Position);
            }
        }
        /// <summary>
        /// Rewrites the file in place, dropping the CR of every CR LF pair. A CR not followed by LF
        /// is kept. Example: 61 0D 0A 62 becomes 61 0A 62.
        /// </summary>
        public void Dos2Unix(string fileName)
        {
            byte[] byteContents = File.ReadAllBytes(fileName);
            using (FileStream fileStream = File.OpenWrite(fileName))
            {
                BinaryWriter writer = new BinaryWriter(fileStream);
                int position = 0;
                int index = 0;
                int start = 0;
                do
                {
                    index = Array.IndexOf<byte>(byteContents, 0x0D, start);
                    // Acts only when the CR has an LF right after it. A CR as the last byte fails
                    // the bounds test and is kept.
                    if ((index >= 0) && (index + 1 < byteContents.Length) && (byteContents[index + 1] == 0x0A))
                    {
                        // Writes everything before the CR, so the CR itself is skipped.
                        writer.Write(byteContents, position, index - position);
                        // The next write starts at the LF, which keeps the LF in the output.
                        position = index + 1;
                    }
                    // The search moves past every CR found, paired or not. A lone CR stays inside
                    // the span copied by a later write.
                    if (index >= 0) start = index + 1;
                }
                while (index >= 0);
                writer.Write(byteContents, position, byteContents.Length - position);
                // The output is shorter whenever a CR was removed. Without truncation the last
                // bytes of the old file would remain at the end.
                fileStream.SetLength(fileStream.Position);
            }
        }

        #region GetDeviceOnvif
        /// <summary>
        /// Downloads the device's onvif.xml into pathData through EseguiOpCloudGetDeviceOnvif.
        /// Returns 0 when the file was written or the service reports Status 68, and 1 otherwise.
        /// FDF is passed only to satisfy the signature.
        /// </summary>
        public byte GetDeviceOnvif(string APIUrl, string IDCentrale, string ClientID, string Token, string pathData)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);

            string sReqJSon = CompilaJSon_Req("GetDeviceOnvif", myPar);
            Response_Parameters_FTPDOWNLOADFILES FDF = null;
            int nRetOpCloud = EseguiOpCloudGetDeviceOnvif(APIUrl, sReqJSon, pathData, ref FDF);
            if (nRetOpCloud == 0)
                nRet = 0;
            else nRet = 1;
            // FINE
            return nRet;
        }
        #endregion

        #region GetDeviceMaps
        /// <summary>
        /// Downloads and extracts the maps archive into pathData\MyArchive. Returns 0 after
        /// extraction, and also 0 when the service answers Status 68; in that case map.xml has been
        /// deleted and nothing is extracted. Every other failure returns 1.
        /// </summary>
        public byte GetDeviceMaps(string APIUrl, string IDCentrale, string ClientID, string Token, string pathData)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);

            string sReqJSon = CompilaJSon_Req("GetDeviceMaps", myPar);
            Response_Parameters_FTPDOWNLOADFILES FDF = null;
            int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, pathData, ref FDF);
            if (nRetOpCloud == 0)
                nRet = 0;
            else
            {
                // FDF is set only when the reply parsed as JSON. A parsed reply with Status 68 is
                // therefore the only nonzero result turned into success.
                if (FDF != null)
                {
                    if (FDF.Status == 68)
                        nRet = 0;
                    else nRet = 1;
                }
                else nRet = 1;
            }
            // FINE
            return nRet;
        }
        #endregion

        #region FtpDownloadFiles
        /// <summary>
        /// Downloads the named files as one archive and extracts it into pathData\MyArchive. Unlike
        /// GetDeviceMaps, a Status 68 reply here returns 1, and it still deletes map.xml through
        /// the shared overload. A null FilesName throws NullReferenceException from
        /// CompilaJSon_Req.
        /// </summary>
        public byte FtpDownloadFile(string APIUrl, string IDCentrale, string ClientID, string Token, string[] FilesName, string pathData)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);
            myPar.ListaFiles = FilesName;
            string sReqJSon = CompilaJSon_Req("FTPDOWNLOADFILES", myPar);
            Response_Parameters_FTPDOWNLOADFILES FDF = null;
            int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, pathData, ref FDF);
            if (nRetOpCloud == 0)
                nRet = 0;
            else nRet = 1;
            // FINE
            return nRet;
        }

        #endregion

        #region SetDeviceConfig
        /// <summary>
        /// Uploads MyFileName as the device's maps file through the multipart upload. Returns 0
        /// when the service answers Status 0 and 1 for any other Status or failure. Conversions
        /// here are outside any try, so a bad IDCentrale throws to the caller.
        /// </summary>
        public byte SetDeviceMaps(string APIUrl, string IDCentrale, string ClientID, string Token, string MyFileName, int NumeroFiles)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);

            long Lunghezza = 0;

            if (NumeroFiles > 0)
            {
                // When NumeroFiles is positive, FileInfo.Length throws FileNotFoundException for a
                // missing file, and this propagates to the caller.
                Lunghezza = new FileInfo(MyFileName).Length;
            }

            myPar.Checksum = (UInt32)Lunghezza;

            // The Checksum that reaches the request is AnchiseFunction.DateTimeToSeconds for the
            // current time, or 0 when NumeroFiles is 0.
            myPar.Checksum = AnchiseFunction.DateTimeToSeconds(1, DateTime.Now);
            if (NumeroFiles == 0)
                myPar.Checksum = 0;

            string sReqJSon = CompilaJSon_Req("SetDeviceMaps", myPar);
            Response_Parameters_FTPUPLOADFILES FUF = null;
            // Whether a body is sent depends on MyFileName: an empty name posts the request with
            // no file.
            int nRetOpCloud = EseguiUploadOnvifMap(APIUrl, sReqJSon, MyFileName, ref FUF);
            if (nRetOpCloud == 0)
            {
                if (Convert.ToInt32(FUF.Status) == 0)
                    nRet = 0;
                else nRet = 2;
            }
            else nRet = 1;
            // FINE
            return nRet;
        }

        /// <summary>
        /// Same flow as SetDeviceMaps, but the request names the onvif operation. A maps or onvif
        /// upload differs only in the Method string the service receives.
        /// </summary>
        public byte SetDeviceOnvif(string APIUrl, string IDCentrale, string ClientID, string Token, string MyFileName, int NumeroFiles)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);

            long Lunghezza = 0;

            if (NumeroFiles > 0)
            {
                Lunghezza = new FileInfo(MyFileName).Length;
            }

            myPar.Checksum = (UInt32)Lunghezza;

            myPar.Checksum = AnchiseFunction.DateTimeToSeconds(1, DateTime.Now);
            if (NumeroFiles == 0)
                myPar.Checksum = 0;

            string sReqJSon = CompilaJSon_Req("SetDeviceOnvif", myPar);
            Response_Parameters_FTPUPLOADFILES FUF = null;
            int nRetOpCloud = EseguiUploadOnvifMap(APIUrl, sReqJSon, MyFileName, ref FUF);
            if (nRetOpCloud == 0)
            {
                if (Convert.ToInt32(FUF.Status) == 0)
                    nRet = 0;
                else nRet = 2;
            }
            else nRet = 1;
            // FINE
            return nRet;
        }

        #endregion

        #region FtpUploadFile

        /// <summary>
        /// Uploads MyFileName as a raw body and checks how many files the service reports. Returns
        /// 0 when Data equals NumeroFiles, 2 when the counts differ, and 1 when the call fails or
        /// Status is nonzero.
        /// </summary>
        public byte FtpUploadFile(string APIUrl, string IDCentrale, string ClientID, string Token, string MyFileName, int NumeroFiles)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);

            string sReqJSon = CompilaJSon_Req("FTPUPLOADFILES", myPar);
            Response_Parameters_FTPUPLOADFILES FUF = null;
            int nRetOpCloud = EseguiUploadFile(APIUrl, sReqJSon, MyFileName, ref FUF);
            if (nRetOpCloud == 0)
            {
                // Data is parsed as an integer count. Example: NumeroFiles 3 with Data "3" gives
                // 0, and Data "2" gives 2. A null Data converts to 0, while a non-numeric Data
                // throws FormatException to the caller.
                if (Convert.ToInt32(FUF.Data) == NumeroFiles)
                    nRet = 0;
                else nRet = 2;
            }
            else nRet = 1;
            // FINE
            return nRet;
        }

        #endregion
        #region FtpReset
        /// <summary>
        /// Sends the reset request for the device. Returns 0 for Status 0 and 1 otherwise. ClientID
        /// is sent without the suffix used by the upload and download operations.
        /// </summary>
        public byte FtpReset(string APIUrl, string IDCentrale, string ClientID, string Token)
        {
            byte nRet = 0;

            ParGen myPar = new ParGen();
            myPar.Token = Token;
            myPar.ClientId = ClientID;
            try
            {
                myPar.ClientName = System.Environment.MachineName;

            }
            catch { myPar.ClientName = "PREVIDIA-STUDIO Client"; }
            // Compila Json per richiesta
            myPar.ClientInfo = "PREVIDIA-STUDIO";
            myPar.IdCentrale = Convert.ToInt32(IDCentrale);


            string sReqJSon = CompilaJSon_Req("FTPRESET", myPar);
            Response_Parameters_RESET PRes = null;
            int nRetOpCloud = EseguiOpCloud(APIUrl, sReqJSon, ref PRes);
            if (nRetOpCloud == 0)
                nRet = 0;
            else nRet = 1;
            // FINE
            return nRet;
        }
        #endregion

        #region Funzioni di Codifica Base_64
        /// <summary>
        /// Decodes Base64 and reads the bytes as UTF-8. Invalid Base64 throws FormatException to
        /// the caller.
        /// </summary>
        public string Base64Decode2String(string base64EncodedData)
        {
            byte[] ANS = Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(ANS);
        }
        public byte[] Base64Decode2Byte(string base64EncodedData)
        {
            // Raw bytes from Base64. Like the string variant, it throws FormatException on invalid
            // input.
            return Convert.FromBase64String(base64EncodedData);
        }

        /// <summary>
        /// Base64 output can contain '+', '/' and '=', so it is percent-encoded for use in a URL.
        /// Example: bytes FB FF give "+/8=", returned as "%2b%2f8%3d". The decode methods above do
        /// not undo this encoding.
        /// </summary>
        public string Base64Encode2String(byte[] BufferByte)
        {
            return System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(BufferByte));
        }
        #endregion

        #endregion

    }
}
