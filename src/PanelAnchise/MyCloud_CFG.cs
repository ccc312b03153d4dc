/*
 * Builds JSON request envelopes for a cloud configuration service and sends them over HTTP to
 * list, download, upload and delete configuration files, reducing each outcome to a numeric result
 * code. The public entry points ListConfigurations, GetConfiguration, SaveConfiguration and
 * DeleteConfiguration each fill a ParGen and pass it to CompilaJSon_Req for the JSON text. They
 * then hand that text to an EseguiOpCloud overload or to EseguiUploadCfg, which insert it into the
 * APIUrl format string. List and delete read a JSON reply through HttpClient, while download and
 * upload run a WebClient async transfer and block on the static waiter event until the completion
 * callback stores its outcome in the static statusRet and signals. Because waiter and statusRet
 * are static, every instance shares them, and each transfer call replaces waiter before it starts.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using static PanelAnchise.MyCloud_CFG;

namespace PanelAnchise
{
    /// <summary>
    /// Comandi verso il CLOUD
    /// </summary>
    public class MyCloud_CFG
    {
        /// <summary>
        /// Holds the WebClient of the most recent download or upload so that Cancel_Upload_Download
        /// can cancel it; each transfer call replaces it with a new client.
        /// </summary>
        private System.Net.WebClient MyClient = null;

        /// <summary>
        /// stato ritornato dai vari download/upload
        /// </summary>
        static public int statusRet = 0;

        /// <summary>
        /// gestione serializer univoco
        /// </summary>
        public DataContractJsonSerializer ser = null;

        /// <summary>
        /// Signalled by the download and upload completion callbacks to release the caller blocked
        /// in WaitOne; statusRet carries the callback's code to that caller, and each callback
        /// writes statusRet, where it writes it at all, before calling Set.
        /// </summary>
        static public AutoResetEvent waiter = null;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Metodo">TIPO 1 - LISTCONFIGURATIONS (Lista dei file di Configurazione presenti), 2 - GETCONFIGURATION (scarica file di cfg), 
        ///                      3 - SAVECONFIGURATION (carica file di cfg), 4 -  DELETECONFIGURATION (elimina file di cfg) </param>
        /// <param name="MyParam">i parametri di inpùt</param>
        /// <returns>la stringa di INPUT</returns>
        public string CompilaJSon_Req(string Metodo, ParGen MyParam)
        {
            // Picks the request type from Metodo and fills the envelope fields shared by every
            // case: Node, Name and ClientIP empty, Context "fire", and Token and ClientId from
            // MyParam. It adds that method's Params, serializes the object into mem and reads the
            // bytes back as text. An unknown Metodo matches no case, leaves mem empty and returns
            // an empty string. The serializer used stays in the ser field.
            string sJSon = "";

            MemoryStream mem = new MemoryStream();
            StreamReader sr;


            switch (Metodo)
            {
                // Uses the same request type as the LISTCONFIGURATIONS case and sends the same
                // Method name; only this case sets Mode to "0" and Path, while the other case
                // leaves both null in Params.
                case "LISTCONFIGURATIONS_PATH":
                    {
                        // compilazione 
                        Request_Parameters_LISTCONFIGURATIONS req = new Request_Parameters_LISTCONFIGURATIONS();
                        req.Node = ""; // Always empty
                        req.Name = ""; // Always empty
                        req.ClientIP = ""; // Always empty
                        req.Method = "ListConfigurations";
                        req.Token = MyParam.Token;
                        req.Context = "fire";
                        req.ClientId = MyParam.ClientId;
                        req.Params = new Par_LISTCONFIGURATIONS();
                        req.Params.Mode = "0";
                        req.Params.Path = MyParam.Path;
                        req.Params.Search = MyParam.Search;
                        // A serializer is built for the concrete request type because
                        // DataContractJsonSerializer only writes the type it was created for; ser
                        // keeps it until the next call overwrites it.
                        ser = new DataContractJsonSerializer(typeof(Request_Parameters_LISTCONFIGURATIONS));
                        ser.WriteObject(mem, req);
                        break;
                    }
                case "LISTCONFIGURATIONS":
                    {
                        // compilazione 
                        Request_Parameters_LISTCONFIGURATIONS req = new Request_Parameters_LISTCONFIGURATIONS();
                        req.Node = ""; // Always empty
                        req.Name = ""; // Always empty
                        req.ClientIP = ""; // Always empty
                        req.Method = "ListConfigurations";
                        req.Token = MyParam.Token;
                        req.Context = "fire";
                        req.ClientId = MyParam.ClientId;
                        req.Params = new Par_LISTCONFIGURATIONS();
                        req.Params.Search = MyParam.Search;
                        ser = new DataContractJsonSerializer(typeof(Request_Parameters_LISTCONFIGURATIONS));
                        ser.WriteObject(mem, req);
                        break;
                    }
                case "GETCONFIGURATION":
                    {
                        // compilazione 
                        Request_Parameters_GETCONFIGURATION req = new Request_Parameters_GETCONFIGURATION();
                        req.Node = ""; // Always empty
                        req.Name = ""; // Always empty
                        req.ClientIP = ""; // Always empty
                        req.Method = "GetConfiguration";
                        req.Token = MyParam.Token;
                        req.Context = "fire";
                        req.ClientId = MyParam.ClientId;
                        req.Params = new Par_GETCONFIGURATION();
                        req.Params.Id = MyParam.Id;
                        ser = new DataContractJsonSerializer(typeof(Request_Parameters_GETCONFIGURATION));
                        ser.WriteObject(mem, req);
                        break;
                    }
                case "SAVECONFIGURATION":
                    {
                        // compilazione 
                        Request_Parameters_SAVECONFIGURATION req = new Request_Parameters_SAVECONFIGURATION();
                        req.Node = ""; // Always empty
                        req.Name = ""; // Always empty
                        req.ClientIP = ""; // Always empty
                        req.Method = "SaveConfiguration";
                        req.Token = MyParam.Token;
                        req.Context = "fire";
                        req.ClientId = MyParam.ClientId;
                        req.Params = new Par_SAVECONFIGURATION();

                        // eliminazione caratteri non gestiti dal system pathfile
                        if (MyParam.Path != "/class") MyParam.Name = AnchiseFunction.RemoveScpecialChar(MyParam.Name);
                        
                        req.Params.Name = MyParam.Name;
                        req.Params.Info = MyParam.Info;
                        req.Params.Path = MyParam.Path;
                        ser = new DataContractJsonSerializer(typeof(Request_Parameters_SAVECONFIGURATION));
                        ser.WriteObject(mem, req);
                        break;
                    }
                case "DELETECONFIGURATION":
                    {
                        // compilazione 
                        Request_Parameters_DELETECONFIGURATION req = new Request_Parameters_DELETECONFIGURATION();
                        req.Node = ""; // Always empty
                        req.Name = ""; // Always empty
                        req.ClientIP = ""; // Always empty
                        req.Method = "DeleteConfiguration";
                        req.Token = MyParam.Token;
                        req.Context = "fire";
                        req.ClientId = MyParam.ClientId;
                        req.Params = new Par_DELETECONFIGURATION();
                        req.Params.Id = MyParam.Id;
                        ser = new DataContractJsonSerializer(typeof(Request_Parameters_DELETECONFIGURATION));
                        ser.WriteObject(mem, req);
                        break;
                    }
            }


            // WriteObject leaves the stream positioned after the JSON it wrote; rewinding to 0
            // lets the reader see the whole text, which ReadToEnd would otherwise return as empty.
            // The serializer writes UTF-8, which matches the StreamReader's default encoding.
            mem.Position = 0;
            sr = new StreamReader(mem);
            sJSon = sr.ReadToEnd();


            return sJSon;
        }


        /// <summary>
        /// Esecuzione Operazioni
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int EseguiOpCloud(string APIUrl, string sJSon, ref Response_Parameters_LIST p2)
        {          
            // intercetto ogni exception dal next
            try
            {
                // carico i dati dal WebServices
                HttpClient client = new HttpClient();
                // APIUrl must contain a {0} placeholder, which receives the escaped JSON. GetAsync
                // with default options buffers the whole body, so a reply over 256000 bytes fails
                // the task, and the catch then returns 1.
                client.MaxResponseContentBufferSize = 256000;
                // Uri.EscapeDataString percent-encodes reserved characters, so quotes, braces and
                // '&' in the JSON stay inside one query value; for example {"Id":5} becomes
                // %7B%22Id%22%3A5%7D.
                Uri u = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                Task<HttpResponseMessage> response = client.GetAsync(u);

                // The empty loop spins on the calling thread until the GET task finishes, so the
                // call is synchronous. response.Result then yields the message or throws the
                // task's exception, which the catch turns into 1.
                while (!response.IsCompleted) { }
                Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();

                // The body stream is waited for the same way before parsing. The HTTP status code
                // is not checked, so an error page is parsed like any reply and throws in
                // ReadObject if it is not the expected JSON.
                while (!streamTask.IsCompleted) { }
                ser = new DataContractJsonSerializer(typeof(Response_Parameters_LIST));
                // ReadObject maps JSON keys to the [DataMember] fields by name; undeclared keys
                // are skipped and absent keys leave defaults, so a reply without Status reads as
                // Status 0.
                p2 = (Response_Parameters_LIST)ser.ReadObject(streamTask.Result);

                // Status 0 returns 0, and any other Status is returned as is, so Status 3 returns
                // 3. Any exception returns 1, which is the same value a reply with Status 1 gives.
                if (p2.Status == 0) return 0;
                else return p2.Status;
            }
            catch
            {
                // Catches every exception, including network failures, the buffer limit and JSON
                // that does not fit Response_Parameters_LIST. p2 then keeps the value it had
                // before the call, which is null as ListConfigurations passes it.
                return 1;
            }
        }


        /// <summary>
        /// Esecuzione Operazioni
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int EseguiOpCloud(string APIUrl, string sJSon, ref Response_Parameters_LIST_PATH p2)
        {
            // intercetto ogni exception dal next
            try
            {
                // carico i dati dal WebServices
                HttpClient client = new HttpClient();
                // Same steps as the plain list overload, but the reply is read as
                // Response_Parameters_LIST_PATH, whose entries also carry Path; ListConfigurations
                // picks this overload when it is given a path.
                client.MaxResponseContentBufferSize = 256000;
                Uri u = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                Task<HttpResponseMessage> response = client.GetAsync(u);

                while (!response.IsCompleted) { }
                Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();

                while (!streamTask.IsCompleted) { }
                ser = new DataContractJsonSerializer(typeof(Response_Parameters_LIST_PATH));
                p2 = (Response_Parameters_LIST_PATH)ser.ReadObject(streamTask.Result);

                if (p2.Status == 0) return 0;
                else return p2.Status;
            }
            catch
            {
                return 1;
            }
        }

        #region DOWNLOAD
        /// <summary>
        /// callback per DOWNLOAD del programma
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void DownloadProgressCallback(object sender, DownloadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Completion handler for the download. Cancellation sets statusRet to 0, and success (not
        /// cancelled, no error) sets it to 100. On an error neither branch runs, statusRet keeps
        /// the 0 stored by the caller, and only the finally block signals waiter.
        /// </summary>
        private static void DownloadFileCallback(object sender, AsyncCompletedEventArgs e)
        {
            // The finally block signals waiter on every path, so the caller blocked in WaitOne is
            // always released. On the early-return paths Set runs twice, which leaves the event
            // signalled; each transfer call creates a fresh event anyway.
            try
            {
                if (e.Cancelled)
                {
                    statusRet = 0;
                    waiter.Set();
                    return;
                }

                if (!e.Cancelled && e.Error == null)
                {
                    statusRet = 100;
                    waiter.Set();
                    return;
                }
            }
            finally
            {
                waiter.Set();
            }
        }

        /// <summary>
        /// funzione da richiamare per DOWNLOAD del file CFG
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int EseguiOpCloud(string APIUrl, string sJSon, ref Response_Parameters_GETCONFIGURATION p2, string PathSoluzione)
        {
            // USO CALLBACK CLASSICHE
            try
            {                
                // A new unsignalled event and a statusRet reset to 0 come before the transfer
                // starts, so a code left by an earlier transfer cannot be read as this call's
                // outcome.
                waiter = new AutoResetEvent(false);
                statusRet = 0;
                // The JSON is placed into APIUrl without Uri.EscapeDataString; only the escaping
                // done by the Uri constructor applies.
                Uri u = new Uri(string.Format(APIUrl, sJSon));
                MyClient = new WebClient();
                MyClient.Encoding = System.Text.Encoding.UTF8;
                MyClient.Headers[System.Net.HttpRequestHeader.ContentType] = "application/octet-stream";
                MyClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallback);
                MyClient.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCallback);
                // DownloadFileAsync writes the response body to the path PathSoluzione. waiter is
                // passed as user state, but the handlers reach the event through the static field,
                // not through that argument.
                MyClient.DownloadFileAsync(u, PathSoluzione, waiter);

                // Blocks until DownloadFileCallback signals. Traced: a successful transfer leaves
                // 100 and returns 0, while an error or a cancellation leaves 0 and returns 1. p2
                // is never assigned here; the file on disk is the only output.
                waiter.WaitOne();
                
                // This returns 0 only when the handler reported success through statusRet.
                return statusRet == 100 ? 0 : 1;
            }
            catch
            {
                // A malformed URL, or a WebClient error raised before the async transfer starts,
                // lands here and returns 1 without waiting.
                return 1;
            }

        }



        /// <summary>
        /// Takes no action; progress events of the _BKP download are ignored.
        /// </summary>
        private static void DownloadProgressCallback_BKP(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {

            }
            catch { }
        }

        /// <summary>
        /// Uses a different code set from DownloadFileCallback: cancellation gives 200, an error
        /// 100 and success 0. EseguiOpCloud_BKP returns that code as is, so success there also
        /// yields 0.
        /// </summary>
        private static void DownloadFileCallback_BKP(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                {
                    statusRet = 200;
                    waiter.Set();
                    return;
                }

                if (e.Error != null)
                {
                    statusRet = 100;
                    waiter.Set();
                    return;
                }

                // Reached only by a transfer that was neither cancelled nor failed.
                statusRet = 0;
            }
            catch
            {
            }
            finally
            {
                waiter.Set();
            }
        }

        /// <summary>
        /// funzione da richiamare per DOWNLOAD del file CFG
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int EseguiOpCloud_BKP(string APIUrl, string sJSon, ref Response_Parameters_GETCONFIGURATION p2, string PathSoluzione)
        {
            // USO CALLBACK CLASSICHE
            try
            {                
                // statusRet is not reset here; DownloadFileCallback_BKP writes it on each of its
                // three paths before signalling.
                waiter = new AutoResetEvent(false);
                Uri u = new Uri(string.Format(APIUrl, sJSon));
                MyClient = new WebClient();
                MyClient.Encoding = System.Text.Encoding.UTF8;
                MyClient.Headers[System.Net.HttpRequestHeader.ContentType] = "application/octet-stream";
                MyClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressCallback_BKP);
                MyClient.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCallback_BKP);
                MyClient.DownloadFileAsync(u, PathSoluzione, waiter);

                waiter.WaitOne();
                // Forces a full garbage collection after the transfer ends and before statusRet is
                // returned; the result does not depend on it.
                GC.Collect();
                return statusRet;
            }
            catch
            {
                return 1;
            }

        }
        #endregion



        #region UPLOAD

        /// <summary>
        /// CALLBACK UPLOAD FILE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UploadFileCallback(Object sender, UploadFileCompletedEventArgs e)
        {
            // Handler for the upload. Cancellation gives statusRet 0, a transfer error gives 100,
            // and otherwise the Status field of the JSON the server returned in e.Result is used.
            // e.Result is read only after the Cancelled and Error checks, because completion
            // arguments throw on Result when the operation was cancelled or failed.
            try
            {
                if (e.Cancelled)
                {
                    statusRet = 0;
                    waiter.Set();
                    return;
                }

                if (e.Error != null)
                {
                    statusRet = 100;
                    waiter.Set();
                    return;
                }

                byte[] result = e.Result;
                string d = System.Text.Encoding.UTF8.GetString(result);
                MemoryStream ms = new MemoryStream(result);
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(Response_Parameters_SAVECONFIGURATION));
                // If the reply is not a valid response, the catch sets statusRet to 1 and the
                // finally block still releases the caller.
                Response_Parameters_SAVECONFIGURATION ret = (Response_Parameters_SAVECONFIGURATION)ser.ReadObject(ms);
                // Example: a reply with Status 0 makes statusRet 0 and SaveConfiguration return 0;
                // a reply with Status 2 makes statusRet 2 and SaveConfiguration return 1.
                statusRet = ret.Status;
            }
            catch
            {
                statusRet = 1;
            }
           
            finally
            {
                waiter.Set();
            }
        }

        /// <summary>
        /// callback intermedia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UploadProgressCallback(Object sender, UploadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// esecuzione upload del file CFG
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="MyFileName"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int EseguiUploadCfg(string APIUrl, string sJSon, string MyFileName, ref Response_Parameters_SAVECONFIGURATION p2)
        {
            try
            {
                // A new event is created for each call. statusRet is not reset here, since
                // UploadFileCallback writes it on every path, including its catch, before
                // signalling.
                waiter = new AutoResetEvent(false);
                // As in the list calls, the JSON is escaped into the {0} placeholder of APIUrl,
                // and the file travels in the POST request body.
                Uri u = new Uri(string.Format(APIUrl, Uri.EscapeDataString(sJSon)));
                MyClient = new WebClient();
                MyClient.Encoding = System.Text.Encoding.UTF8;
                MyClient.Headers[System.Net.HttpRequestHeader.ContentType] = "application/octet-stream";
                MyClient.UploadProgressChanged += new UploadProgressChangedEventHandler(UploadProgressCallback);
                MyClient.UploadFileCompleted += new UploadFileCompletedEventHandler(UploadFileCallback);
                // UploadFileAsync sends the content of MyFileName with method POST; waiter is
                // passed as user state, but the handler uses the static field.
                MyClient.UploadFileAsync(u, "POST", MyFileName, waiter);
                // Blocks until UploadFileCallback signals and then returns statusRet unchanged, so
                // a non-zero server Status is passed up as is. p2 is left unassigned, and the
                // server reply is seen only through statusRet.
                waiter.WaitOne();
                return statusRet;
            }
            catch (Exception)
            {
                // An exception before the transfer starts, such as a malformed URL, returns 1
                // without waiting.
                return 1;
            }

        }

        /// <summary>
        /// callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UploadFileCallback_BKP(Object sender, UploadFileCompletedEventArgs e)
        {
            // Same code mapping as UploadFileCallback but without a catch. If ReadObject throws,
            // statusRet keeps its previous value, the finally still signals waiter, and the
            // exception leaves the handler.
            try
            {
                if (e.Cancelled)
                {
                    statusRet = 0;
                    waiter.Set();
                    return;
                }

                if (e.Error != null)
                {
                    statusRet = 100;
                    waiter.Set();
                    return;
                }

                byte[] result = e.Result;
                string d = System.Text.Encoding.UTF8.GetString(result);
                MemoryStream ms = new MemoryStream(result);
                DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(Response_Parameters_SAVECONFIGURATION));
                Response_Parameters_SAVECONFIGURATION ret = (Response_Parameters_SAVECONFIGURATION)ser.ReadObject(ms);
                statusRet = ret.Status;
            }
           
            finally
            {
                waiter.Set();
            }
        }

        /// <summary>
        /// callback intermedia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void UploadProgressCallback_BKP(Object sender, UploadProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// esecuzione upload del file CFG
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="MyFileName"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int EseguiUploadCfg_BKP(string APIUrl, string sJSon, string MyFileName, ref Response_Parameters_SAVECONFIGURATION p2)
        {

            try
            {
                // Differs from EseguiUploadCfg in three ways: the JSON goes into the URL without
                // EscapeDataString, no content type header is set, and GC.Collect runs after the
                // wait.
                waiter = new AutoResetEvent(false);
                Uri u = new Uri(string.Format(APIUrl, sJSon));
                MyClient = new WebClient();
                MyClient.Encoding = System.Text.Encoding.UTF8;
                MyClient.UploadProgressChanged += new UploadProgressChangedEventHandler(UploadProgressCallback_BKP);
                MyClient.UploadFileCompleted += new UploadFileCompletedEventHandler(UploadFileCallback_BKP);
                MyClient.UploadFileAsync(u, "POST", MyFileName, waiter);
                waiter.WaitOne();
                GC.Collect();
                return statusRet;
            }
            catch (Exception)
            {
                return 1;
            }

        }


        /// <summary>
        /// cancella sia l'UPLOAD sia il DOWNLOAD causa funzione CLOUD bloccata
        /// </summary>
        public virtual void Cancel_Upload_Download()
        {
            // CancelAsync ends a pending DownloadFileAsync or UploadFileAsync on the stored
            // client. The completion handler then runs with Cancelled set, stores its cancellation
            // code and signals waiter. A cancelled download therefore returns 1 from
            // EseguiOpCloud, while a cancelled upload leaves statusRet 0 and EseguiUploadCfg
            // returns 0. The caller is blocked in WaitOne, so the cancel must come from another
            // thread. Before any transfer has run, MyClient is null and nothing happens.
            if (this.MyClient != null)
            {
                MyClient.CancelAsync();
            }

        }

        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int EseguiOpCloud(string APIUrl, string sJSon, ref Response_Parameters_DELETECONFIGURATION p2)
        {

            // intercetto ogni exception dal next
            try
            {
                // carico i dati dal WebServices
                HttpClient client = new HttpClient();
                // Same steps as the list overloads, using the delete reply type; sJSon is
                // formatted into APIUrl without EscapeDataString here.
                client.MaxResponseContentBufferSize = 256000;
                Uri u = new Uri(string.Format(APIUrl, sJSon));
                Task<HttpResponseMessage> response = client.GetAsync(u);

                while (!response.IsCompleted) { }
                Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();

                while (!streamTask.IsCompleted) { }
                ser = new DataContractJsonSerializer(typeof(Response_Parameters_DELETECONFIGURATION));
                p2 = (Response_Parameters_DELETECONFIGURATION)ser.ReadObject(streamTask.Result);

                // Status 0 returns 0, and any other Status is returned as is; exceptions give 1.
                // DeleteConfiguration then maps every non-zero result to 1.
                if (p2.Status == 0) return 0;
                else return p2.Status;
            }
            catch
            {
                return 1;
            }
        }

        // Classi di appoggio (struct)
        public class ParGen
        {
            /// <summary>
            /// ParGen is the input holder filled by the four entry points; CompilaJSon_Req reads
            /// only Token, ClientId, Search, Path, Id, Name and Info from it.
            /// </summary>
            public int IdCentrale;
            public int DeviceId;
            public int Address;
            public int NumByte;
            public int Dev;
            public int DevNum;
            public string Username;
            public string Password;
            public string  ClientId;
            public string  ClientName;
            public string  ClientInfo;
            public string Token;
            public string DataBase64;

            /// <summary>
            /// Search feeds the list requests, Id the get and delete requests, and Name and Info
            /// the save request; Path feeds both the path list request and the save request.
            /// </summary>
            public string Search;
            public int Id;
            public string Name;
            public string Info;

            public string Path;
        }

        /// <summary>
        /// struttura oggetto da azure
        /// </summary>
        public class Lista_Soluzioni
        {
            /// <summary>
            /// Plain row with the fields of a list entry but no Path.
            /// </summary>
            public int Id;
            public string CreatedAt;
            public string ModifiedAt;
            public string Name;
            public string Info;
            public int DataLength;
        }

        /// <summary>
        /// struttura oggetto da azure
        /// </summary>
        public class Lista_Soluzioni_PATH
        {
            /// <summary>
            /// Row type that ListConfigurations returns in both branches; Path is filled only when
            /// a path was requested and stays null otherwise.
            /// </summary>
            public int Id;
            public string CreatedAt;
            public string ModifiedAt;
            public string Path;
            public string Name;
            public string Info;
            public int DataLength;
        }

        /// <summary>
        /// Params of a list request. The data-contract serializer writes members marked
        /// [DataMember] even though they are internal, and it writes null members as null, so a
        /// plain LISTCONFIGURATIONS request still sends Mode and Path keys.
        /// </summary>
        [DataContract]
        public class Par_LISTCONFIGURATIONS
        {
            [DataMember]
            internal string Mode;
            [DataMember]
            internal string Path;
            [DataMember]
            internal string Search;
        }

        public class Par_LISTCONFIGURATIONS_PATH
        {
            [DataMember]
            internal string Mode;
            [DataMember]
            internal string Path;
            [DataMember]
            internal string Search;
        }

        /// <summary>
        /// Carries only the Id of the configuration to fetch; Par_DELETECONFIGURATION has the same
        /// shape for deletion.
        /// </summary>
        [DataContract]
        public class Par_GETCONFIGURATION
        {
            [DataMember]
            internal int Id;
        }

        /// <summary>
        /// Name, Info and Path sent with an upload in the URL JSON; the file content travels
        /// separately in the request body.
        /// </summary>
        [DataContract]
        public class Par_SAVECONFIGURATION
        {
            [DataMember]
            internal string Name;
            [DataMember]
            internal string Info;
            [DataMember]
            internal string Path;
        }

        [DataContract]
        public class Par_DELETECONFIGURATION
        {
            [DataMember]
            internal int Id;
        }

        /// <summary>
        /// Envelope as CompilaJSon_Req fills it: Node, Name and ClientIP are empty strings, Context
        /// is "fire", Method names the operation, and Params holds that operation's arguments.
        /// </summary>
        [DataContract]
        public class Request_Parameters_LISTCONFIGURATIONS
        {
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
            internal string ClientId;
            [DataMember]
            internal Par_LISTCONFIGURATIONS Params;
            [DataMember]
            internal string Context;
        }

        /// <summary>
        /// Same envelope as Request_Parameters_LISTCONFIGURATIONS, with Par_LISTCONFIGURATIONS_PATH
        /// as Params.
        /// </summary>
        [DataContract]
        public class Request_Parameters_LISTCONFIGURATIONS_PATH
        {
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
            internal string ClientId;
            [DataMember]
            internal Par_LISTCONFIGURATIONS_PATH Params;
            [DataMember]
            internal string Context;
        }

        [DataContract]
        public class Request_Parameters_GETCONFIGURATION
        {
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
            internal string ClientId;
            [DataMember]
            internal Par_GETCONFIGURATION Params;
            [DataMember]
            internal string Context;
        }

        [DataContract]
        public class Request_Parameters_SAVECONFIGURATION
        {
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
            internal string ClientId;
            [DataMember]
            internal Par_SAVECONFIGURATION Params;
            [DataMember]
            internal string Context;
        }

        [DataContract]
        public class Request_Parameters_DELETECONFIGURATION
        {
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
            internal string ClientId;
            [DataMember]
            internal Par_DELETECONFIGURATION Params;
            [DataMember]
            internal string Context;
        }


        /// <summary>
        /// One entry of a plain list reply; ListConfigurations copies each entry into a
        /// Lista_Soluzioni_PATH after sorting by Name.
        /// </summary>
        [DataContract]
        public class Par_Ret_LISTCONFIGURATIONS
        {
            [DataMember]
            internal int Id;
            [DataMember]
            internal string CreatedAt;
            [DataMember]
            internal string ModifiedAt;
            [DataMember]
            internal string Name;
            [DataMember]
            internal int DataLength;
            [DataMember]
            internal string Info;
        }

        /// <summary>
        /// List entry that also carries Path, read when ListConfigurations is given a path.
        /// </summary>
        [DataContract]
        public class Par_Ret_LISTCONFIGURATIONS_PATH
        {
            [DataMember]
            internal int Id;
            [DataMember]
            internal string CreatedAt;
            [DataMember]
            internal string ModifiedAt;
            [DataMember]
            internal string Path;
            [DataMember]
            internal string Name;
            [DataMember]
            internal int DataLength;
            [DataMember]
            internal string Info;
        }

        /// <summary>
        /// Reply to a plain list request; EseguiOpCloud treats Status 0 as success, and Data holds
        /// the entries that ListConfigurations sorts.
        /// </summary>
        [DataContract]
        public class Response_Parameters_LIST
        {
            [DataMember]
            internal int Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal Par_Ret_LISTCONFIGURATIONS[] Data;
        }

        [DataContract]
        public class Response_Parameters_LIST_PATH
        {
            [DataMember]
            internal int Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal Par_Ret_LISTCONFIGURATIONS_PATH[] Data;
        }

        /// <summary>
        /// Reply shape for get. The download overload saves the body to a file and does not parse
        /// it into this type, so p2 stays as passed.
        /// </summary>
        [DataContract]
        public class Response_Parameters_GETCONFIGURATION
        {
            [DataMember]
            internal int Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal string Data;
        }

        /// <summary>
        /// Reply parsed by UploadFileCallback from the upload's response bytes; its Status becomes
        /// statusRet.
        /// </summary>
        [DataContract]
        public class Response_Parameters_SAVECONFIGURATION
        {
            [DataMember]
            internal int Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal string Data;
        }

        /// <summary>
        /// Reply parsed by the delete overload; its Status becomes the result.
        /// </summary>
        [DataContract]
        public class Response_Parameters_DELETECONFIGURATION
        {
            [DataMember]
            internal int Status;
            [DataMember]
            internal string ErrMsg;
            [DataMember]
            internal string ts;
            [DataMember]
            internal string Data;
        }

        /// <summary>
        /// Lista delle configurazioni Cloud
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="IDCentrale"></param>
        /// <param name="ClientID"></param>
        /// <param name="Token"></param>
        /// <param name="Search"></param>
        /// <param name="ListaSol"></param>
        /// <returns>1 ERRORE, 0 OK</returns>
        public byte ListConfigurations(string APIUrl, string IDCentrale, string ClientID, string Token, string Search, ref Lista_Soluzioni_PATH[] ListaSol, string path = null)
        {
            // Returns 0 and fills ListaSol when the request succeeds; otherwise it returns 1 and
            // leaves ListaSol as passed in. The client identity sent is ClientID with a fixed
            // suffix appended.
            byte ret = 0;

            // preparo i dati di input per Writeline
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                // Environment.MachineName throws InvalidOperationException when the name cannot be
                // read; the fallback keeps ClientName set.
                MyParam.ClientName = System.Environment.MachineName;
            }
            catch
            {
                MyParam.ClientName = "PREVIDIA-STUDIO Client";
            }
            MyParam.ClientInfo = "PREVIDIA-STUDIO";
            // Convert.ToInt32 runs outside any try, so a non-numeric IDCentrale such as "A1"
            // throws FormatException out of this method before any request is sent. A null or ""
            // value leaves IdCentrale at 0.
            if (!string.IsNullOrEmpty(IDCentrale)) MyParam.IdCentrale = Convert.ToInt32(IDCentrale);

            MyParam.Search = Search;
            string sJSon = "";
            int ret2 = 1;
            // A null path selects the plain list request and reply types; any other string,
            // including "", selects the path list types.
            if (path == null)
            {
                // compilo i dati nel formato JSON con il metodo centralizzato
                sJSon = CompilaJSon_Req("LISTCONFIGURATIONS", MyParam);

                // per popolare l'oggetto di appoggio MyPar
                Response_Parameters_LIST p2 = null;

                // uso sistema centralizzato
                ret2 = EseguiOpCloud(APIUrl, sJSon, ref p2);

                // per debug
                if (ret2 == 0)
                {
                    // successo
                    ret = 0;

                    // OrderBy sorts entries by Name with the default string comparer and keeps
                    // entries with equal names in reply order; for example, names "b", "a", "c"
                    // give ListaSol in the order a, b, c. The array is sized from Data.Length, so
                    // every sorted entry gets a slot. A null Data makes OrderBy throw out of this
                    // method.
                    var source =
                        p2.Data.OrderBy(Par_Ret_LISTCONFIGURATIONS => Par_Ret_LISTCONFIGURATIONS.Name);

                    ListaSol = new Lista_Soluzioni_PATH[p2.Data.Length];
                    int i = 0;
                    foreach (var v in source)
                    {
                        ListaSol[i] = new Lista_Soluzioni_PATH();
                        ListaSol[i].Id = v.Id;
                        ListaSol[i].CreatedAt = v.CreatedAt;
                        ListaSol[i].ModifiedAt = v.ModifiedAt;
                        ListaSol[i].Name = v.Name;
                        ListaSol[i].DataLength = v.DataLength;
                        ListaSol[i].Info = v.Info;
                        i++;
                    }
                }
                else
                {
                    // faccio sapere che c'è stato un problema
                    ret = 1;
                }
            }
            else
            {
                // Path enters MyParam only in this branch, so only the path request carries it,
                // together with Mode "0".
                MyParam.Path = path;
                // compilo i dati nel formato JSON con il metodo centralizzato
                sJSon = CompilaJSon_Req("LISTCONFIGURATIONS_PATH", MyParam);

                // per popolare l'oggetto di appoggio MyPar
                Response_Parameters_LIST_PATH p2 = null;

                // uso sistema centralizzato
                ret2 = EseguiOpCloud(APIUrl, sJSon, ref p2);

                // per debug
                if (ret2 == 0)
                {
                    // successo
                    ret = 0;

                    var source =
                        p2.Data.OrderBy(Par_Ret_LISTCONFIGURATIONS => Par_Ret_LISTCONFIGURATIONS.Name);

                    ListaSol = new Lista_Soluzioni_PATH[p2.Data.Length];
                    int i = 0;
                    foreach (var v in source)
                    {
                        ListaSol[i] = new Lista_Soluzioni_PATH();
                        ListaSol[i].Id = v.Id;
                        ListaSol[i].CreatedAt = v.CreatedAt;
                        ListaSol[i].ModifiedAt = v.ModifiedAt;
                        ListaSol[i].Name = v.Name;
                        ListaSol[i].DataLength = v.DataLength;
                        ListaSol[i].Info = v.Info;
                        // Only this branch copies Path; in the other branch it stays null.
                        ListaSol[i].Path = v.Path;
                        i++;
                    }
                }
                else
                {
                    // faccio sapere che c'è stato un problema
                    ret = 1;
                }
            }

            // ret is 0 only on a success path, and ListaSol is replaced only there.
            return ret;
        }

        /// <summary>
        /// Get Configuration
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="IDCentrale"></param>
        /// <param name="ClientID"></param>
        /// <param name="Token"></param>
        /// <param name="Id"></param>
        /// <param name="sPathSol"></param>
        /// <returns></returns>
        public byte GetConfiguration(string APIUrl, string IDCentrale, string ClientID, string Token, int Id, string sPathSol)
        {
            // Downloads configuration Id into the file sPathSol. It returns 0 when the download
            // finished without error, and 1 for an error, a cancellation or an exception.
            byte ret = 0;

            // preparo i dati di input per Writeline
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                MyParam.ClientName = System.Environment.MachineName;
            }
            catch
            {
                MyParam.ClientName = "PREVIDIA-STUDIO Client";
            }
            MyParam.ClientInfo = "PREVIDIA-STUDIO";
            // Same conversion rule as in ListConfigurations: invalid text throws here before the
            // download starts.
            if (!string.IsNullOrEmpty(IDCentrale)) MyParam.IdCentrale = Convert.ToInt32(IDCentrale);

            MyParam.Id = Id;
            // compilo i dati nel formato JSON con il metodo centralizzato
            string sJSon = CompilaJSon_Req("GETCONFIGURATION", MyParam);

            // per popolare l'oggetto di appoggio MyPar
            Response_Parameters_GETCONFIGURATION p2 = null;

            // uso sistema centralizzato
            int ret2 = EseguiOpCloud(APIUrl, sJSon, ref p2, sPathSol);

            // per debug
            if (ret2 == 0)
            {
                // successo
                ret = 0;
            }
            else
            {
                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// salvataggio su CLOUD del file di cfg
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="IDCentrale"></param>
        /// <param name="ClientID"></param>
        /// <param name="Token"></param>
        /// <param name="MyFileCfgName"></param>
        /// <param name="Name_Cnf"></param>
        /// <param name="Info_Cnf"></param>
        /// <returns></returns>
        public byte SaveConfiguration(string APIUrl, string IDCentrale, string ClientID, string Token, string MyFileCfgName, string Name_Cnf, string Info_Cnf, string path = "")
        {
            // Uploads the local file MyFileCfgName under Name_Cnf with Info_Cnf and path. The
            // result is 0 only when the upload code is 0, which covers a server Status of 0 and a
            // cancelled upload; any other code gives 1. The default path "" is not "/class", so
            // CompilaJSon_Req cleans Name_Cnf.
            byte ret = 0;

            // preparo i dati di input per Writeline
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                MyParam.ClientName = System.Environment.MachineName;
            }
            catch
            {
                MyParam.ClientName = "PREVIDIA-STUDIO Client";
            }
            MyParam.ClientInfo = "PREVIDIA-STUDIO";
            if (!string.IsNullOrEmpty(IDCentrale)) MyParam.IdCentrale = Convert.ToInt32(IDCentrale);

            MyParam.Name = Name_Cnf;
            MyParam.Info = Info_Cnf;
            MyParam.Path = path;

            // compilo i dati nel formato JSON con il metodo centralizzato
            string sJSon = CompilaJSon_Req("SAVECONFIGURATION", MyParam);

            // per popolare l'oggetto di appoggio MyPar
            Response_Parameters_SAVECONFIGURATION p2 = null;

            // uso sistema centralizzato
            int ret2 = EseguiUploadCfg(APIUrl, sJSon, MyFileCfgName, ref p2);

            // per debug
            if (ret2 == 0)
            {
                // successo
                ret = 0;
            }
            else
            {
                ret = 1;
            }

            return ret;
        }

        /// <summary>
        /// cancellazione
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="IDCentrale"></param>
        /// <param name="ClientID"></param>
        /// <param name="Token"></param>
        /// <param name="IDSol"></param>
        /// <returns></returns>
        public byte DeleteConfiguration(string APIUrl, string IDCentrale, string ClientID, string Token, int IDSol)
        {
            // Deletes configuration IDSol through a GET request; the result is 0 when the reply's
            // Status is 0 and 1 otherwise, including exceptions.
            byte ret = 0;

            // preparo i dati di input per Writeline
            ParGen MyParam = new ParGen();
            MyParam.Token = Token;
            MyParam.ClientId = ClientID + "-PREVIDIA-STUDIO";
            try
            {
                MyParam.ClientName = System.Environment.MachineName;
            }
            catch
            {
                MyParam.ClientName = "PREVIDIA-STUDIOe Client";
            }
            MyParam.ClientInfo = "PREVIDIA-STUDIO";
            if (!string.IsNullOrEmpty(IDCentrale)) MyParam.IdCentrale = Convert.ToInt32(IDCentrale);

            MyParam.Id = IDSol;
            // compilo i dati nel formato JSON con il metodo centralizzato
            string sJSon = CompilaJSon_Req("DELETECONFIGURATION", MyParam);

            // per popolare l'oggetto di appoggio MyPar
            Response_Parameters_DELETECONFIGURATION p2 = null;

            // uso sistema centralizzato
            int ret2 = EseguiOpCloud(APIUrl, sJSon, ref p2);

            // per debug
            if (ret2 == 0)
            {
                // successo
                ret = 0;
            }
            else
            {
                ret = 1;
            }

            return ret;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="base64EncodedData"></param>
        /// <returns></returns>
        public string Base64Decode2String(string base64EncodedData)
        {
            // Decodes standard base64, not the URL-encoded text that Base64Encode2String produces,
            // and reads the bytes as UTF-8. Invalid base64 throws FormatException, and null throws
            // ArgumentNullException.
            byte[] base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="base64EncodedData"></param>
        /// <returns></returns>
        public byte[] Base64Decode2Byte(string base64EncodedData)
        {
            // Same decoding without the text conversion; the returned array is new for each call.
            byte[] base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return base64EncodedBytes;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="BufferByte"></param>
        /// <returns></returns>
        public string Base64Encode2String(byte[] BufferByte)
        {
            // The base64 output is URL-encoded so that '+', '/' and '=' survive in a query string.
            // For example, bytes FB FF give base64 "+/8=", which is returned as "%2b%2f8%3d". The
            // decode methods expect the text after URL-decoding.
            return HttpUtility.UrlEncode(Convert.ToBase64String(BufferByte));
        }



        /// <summary>
        /// FUNZIONE VECCHIA NON USARE
        /// funzione da richiamare per DOWNLOAD del file CFG
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int _EseguiOpCloud(string APIUrl, string sJSon, ref Response_Parameters_GETCONFIGURATION p2, string PathSoluzione)
        {
            // carico i dati dal WebServices
            // intercetto ogni exception dal next
            try
            {
                // Fetches the configuration with HttpClient, buffering up to 50000000 bytes, and
                // writes the body to PathSoluzione. It returns 0 whenever the body was read and
                // written, without looking at any server status.
                System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

                HttpClient client = new HttpClient();
                client.MaxResponseContentBufferSize = 50000000;
                Uri u = new Uri(string.Format(APIUrl, sJSon));
                Task<HttpResponseMessage> response = client.GetAsync(u);

                while (!response.IsCompleted) { }
                Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();

                while (!streamTask.IsCompleted) { }
                // The buffer is sized from the stream length and filled by one Read call.
                // File.Delete then removes any existing file, with no error when the file is
                // absent, before FileMode.Create writes the bytes.
                Byte[] streamOrig = new Byte[streamTask.Result.Length];
                streamTask.Result.Read(streamOrig, 0, Convert.ToInt32(streamTask.Result.Length));

                System.IO.File.Delete(PathSoluzione);
                FileStream FileOrig = new FileStream(PathSoluzione, FileMode.Create);
                BinaryWriter writeOrig = new BinaryWriter(FileOrig);
                writeOrig.Write(streamOrig);
                // Closing the BinaryWriter also closes FileOrig, which releases the file.
                writeOrig.Close();

                return 0;
            }
            catch
            {
                return 1;
            }


        }



        /// <summary>
        /// FUNZIONE VECCHIA NON USARE
        /// esecuzione upload del file CFG
        /// </summary>
        /// <param name="APIUrl"></param>
        /// <param name="sJSon"></param>
        /// <param name="MyFileName"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public int _EseguiUploadCfg(string APIUrl, string sJSon, string MyFileName, ref Response_Parameters_SAVECONFIGURATION p2)
        {

            try
            {
                // per AZURE devo utilizzare per forza STREAM
                HttpClient client = new HttpClient();
                // The timeout is 10 minutes 10 seconds (TimeSpan(0, 10, 10)). A request that runs
                // past it ends in the catch with result 1, as does any other exception.
                client.MaxResponseContentBufferSize = 50000000;
                client.Timeout = new TimeSpan(0, 10, 10);
                Uri u = new Uri(string.Format(APIUrl, sJSon));

                HttpRequestMessage msg0 = new HttpRequestMessage(HttpMethod.Post, u);
                // The file is opened and handed to StreamContent as the raw POST body, with
                // content type application/octet-stream set on the content headers.
                msg0.Content = new StreamContent(new FileStream(MyFileName, FileMode.Open));
                msg0.Content.Headers.Add("Content-Type", "application/octet-stream");
                Task<HttpResponseMessage> response = client.SendAsync(msg0);

                while (!response.IsCompleted) { }
                Task<Stream> streamTask = response.Result.Content.ReadAsStreamAsync();
                while (!streamTask.IsCompleted) { }

                ser = new DataContractJsonSerializer(typeof(Response_Parameters_SAVECONFIGURATION));
                p2 = (Response_Parameters_SAVECONFIGURATION)ser.ReadObject(streamTask.Result);

                // Parses the reply like UploadFileCallback does: Status 0 returns 0, and any other
                // Status is returned as is.
                if (p2.Status == 0) return 0;
                else return p2.Status;

            }
            catch (Exception)
            {
                return 1;
            }

        }


    }
}
