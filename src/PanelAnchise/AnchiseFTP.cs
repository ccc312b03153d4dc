using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization;

namespace PanelAnchise
{
    public class AnchiseFTP
    {
        /// <summary>
        /// One static logger serves every instance of the class.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public AnchiseFTP(string hostIP, string userName = null, string password = null )
        {
            host = string.Format("ftp://{0}", hostIP);
            // Only null falls back to the default, so an empty user name or password is kept as
            // given.
            this.user = userName ?? this.janus_user_default;
            this.pass = password ?? this.janus_pass_default;
        }
        string host = null;
        string user = null;
        string pass = null;
        /// <summary>
        /// Every operation assigns these same fields, so each call overwrites whatever the previous
        /// call left in them.
        /// </summary>
        FtpWebRequest ftpRequest = null;
        FtpWebResponse ftpResponse = null;
        Stream ftpStream = null;
        /// <summary>
        /// Chunk size in bytes for getFile's copy loop.
        /// </summary>
        int bufferSize = 2048;
        /// <summary>
        /// Field initializers run before the constructor body, so these values are in place when
        /// the constructor reads them, and changing them afterwards does not alter user or pass.
        /// </summary>
        public string janus_user_default = "root";
        public string janus_pass_default = "<FTP_PASSWORD>";
        
        /*Metodo sendFile */
        public bool sendFile(string remoteFile, string localFile)
        {
            try
            {
                // The caller path needs its own leading "/" because host ends without one.
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + remoteFile);
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                ftpRequest.UseBinary = true;
                // Upload, download and listing use passive mode.
                ftpRequest.UsePassive = true;
                // KeepAlive false ends the control connection after this command, and the timeout
                // of 5000 ms bounds the wait for the request stream and the response.
                ftpRequest.KeepAlive = false;
                ftpRequest.Timeout = 5000;
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                logger.Debug("Try Upload file {0} to {1}" ,remoteFile,localFile);
                FileStream fs = File.OpenRead(localFile);
                // The upload starts when the request stream is opened. The stream must be closed
                // before GetResponse so the server sees the end of the data and sends its final
                // reply.
                Stream ftpstream = ftpRequest.GetRequestStream();
                fs.CopyTo(ftpstream);
                ftpstream.Close();
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                logger.Debug("Upload done: {0}",ftpResponse.StatusDescription);
                fs.Close();
            }
            catch (Exception ex)
            {
                // Any failure, from a missing local file to a rejected login, ends in false rather
                // than an exception.
                logger.Warn("Upload fail:{0}" +ex.ToString());
                return false;
            }
            finally
            {
                // The finally block runs on both the success and failure paths, so the response is
                // closed and the request cleared either way.
                if (ftpResponse != null) ftpResponse.Close();
                ftpRequest = null;
            }
            return true;
        }
        /*Metodo getFile download*/
        public bool getFile(string remoteFile, string localFile)
        {
            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + remoteFile);
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = true;
                ftpRequest.KeepAlive = false;
                ftpRequest.Timeout = 5000;
                ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                // For a download the data transfer begins with GetResponse, and the body is then
                // read from the response stream.
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();
                // FileMode.Create replaces an existing local file of that name.
                FileStream fs = new FileStream(localFile, FileMode.Create);
                logger.Debug("Try Download File {0} to {1}",remoteFile,localFile);

                byte[] buffer = new byte[bufferSize];
                // Reads continue until Read returns 0 at the end of the stream. A 5000-byte file
                // arrives as 2048, 2048 and 904 bytes, then 0.
                int read = ftpStream.Read(buffer, 0, bufferSize);
                try
                {
                    while (read > 0)
                    {
                        fs.Write(buffer, 0, read);
                        read = ftpStream.Read(buffer, 0, bufferSize);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while copying returns false from inside the outer try, so the
                    // finally below still runs.
                    logger.Warn("Download fail:{0}" + ex.ToString());
                    return false;
                }
                fs.Close();
            }
            catch (Exception ex)
            {
                logger.Warn("Download fail:{0}" +ex.ToString());
                return false;
            }
            finally
            {
                // The response is closed only when a response stream was obtained.
                if (ftpStream != null)
                {
                    ftpStream.Close();
                    ftpResponse.Close();
                    ftpRequest = null;
                }
            }
            logger.Debug("File Downloaded");
            return true;
        }
        /*Metodo deleteFile*/
        public bool deleteFile(string deleteFile)
        {
            try
            {

                ftpRequest = (FtpWebRequest)WebRequest.Create(host + deleteFile);
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                ftpRequest.UseBinary = true;
                // Delete, rename and directory creation use active mode, unlike the transfers
                // above.
                ftpRequest.UsePassive = false;
                ftpRequest.KeepAlive = false;
                ftpRequest.Timeout = 5000;
                logger.Debug("Try deleteFile: {0}",deleteFile);
                ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
            }
            catch (Exception ex)
            {
                logger.Warn("Fail deleteFile: {0}",ex.Message);
                return false;
            }
            finally
            {
                if (ftpResponse != null) ftpResponse.Close();
                ftpRequest = null;
            }
            logger.Debug("File: {0} deleted",deleteFile);
            return true;
        }
        /*Metodo renameDir*/
        public bool renameDir(string currentFileNameAndPath, string newFileName)
        {
            try
            {
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + "/" + currentFileNameAndPath);
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = false;
                ftpRequest.KeepAlive = false;
                ftpRequest.Timeout = 5000;
                ftpRequest.Method = WebRequestMethods.Ftp.Rename;
                logger.Debug("Try renameDir: {0} to {1}",currentFileNameAndPath, newFileName);
                // The new name is handed to the request as given, without the host prefix.
                ftpRequest.RenameTo = newFileName;
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
            }
            catch (Exception ex)
            {
                logger.Warn("Fail renameDir: {0}", ex.Message);
                return false;
            }
            finally
            {
                if (ftpResponse != null) ftpResponse.Close();
                ftpRequest = null;
            }
            logger.Debug("File: {0} renamed to {1}", currentFileNameAndPath, newFileName);
            return true;
        }
        /* Metodo createDir*/
        public bool createDir(string newDirectory)
        {
            try
            {
                // The new directory path needs a leading "/", as with the other methods that
                // append to host.
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + newDirectory);
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = false;
                ftpRequest.KeepAlive = false;
                ftpRequest.Timeout = 5000;
                ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
                logger.Debug("Try createDir: {0} to {0}", newDirectory);
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
            }
            catch (Exception ex)
            {
                logger.Warn("Fail createDir: {0}",ex.Message);
                return false;
            }
            finally
            {
                if (ftpResponse != null) ftpResponse.Close();
                ftpRequest = null;
            }
            logger.Debug("Directory: {0} created", newDirectory);
            return true;
        }
        /*Metodo checkStatus*/
        public bool checkStatus()
        {
            // The result stays true unless the catch below runs.
            bool res = true;
            try
            {
                logger.Debug("Try checkStatus");
                // Only a WebException counts as failure. The listing request is made here, so an
                // unreachable server or rejected login reaches the catch below.
                FtpWebRequest statusRequest = (FtpWebRequest)WebRequest.Create(host + "/");
                statusRequest.Credentials = new NetworkCredential(user, pass);
                statusRequest.UsePassive = true;
                statusRequest.KeepAlive = false;
                statusRequest.Timeout = 5000;
                statusRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                // The using block closes the response even if logging throws, and this method
                // never touches the shared fields.
                using (FtpWebResponse statusResponse = (FtpWebResponse)statusRequest.GetResponse())
                {
                    logger.Debug("checkStatus reply: {0}", statusResponse.StatusDescription);
                }
            }
            catch (WebException ex)
            {
                logger.Warn("Fail checkStatus: {0}",ex.Message);
                res = false;
            }
            if (res == true)
            {
                logger.Debug("Status: OK");
            }
            return res;
        }
        /* Metodo existDir */
        public bool existDir(string online_dir)
        {
            // No timeout, passive or keep-alive setting is made here, so the request keeps the
            // framework defaults.
            ftpRequest = (FtpWebRequest)WebRequest.Create(host + online_dir);
            ftpRequest.Credentials = new NetworkCredential(user, pass);
            ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
            try
            {
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
            }
            catch (WebException ex)
            {
                // ex.Response is null when no FTP reply arrived, for example when the connection
                // itself fails, which is why it is checked before StatusCode is read.
                FtpWebResponse response = (FtpWebResponse)ex.Response;
                // The 550 reply means the path is unavailable. Every other WebException also
                // yields false and is only logged differently.
                if (response != null && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                    {
                        logger.Debug("{0}  Does not exist",online_dir);

                    }
                    else
                    {
                        logger.Debug("Fail existDir: {0}", ex.Message);
                    }
                return false;
            }
            finally
            {
                if (ftpResponse != null) ftpResponse.Close();
                ftpRequest = null;
            }
            return true;
        }
        /* Metodo existFile*/
        public bool existFile(string online_file)
        {
            logger.Debug("Check exists: {0}", online_file);
            // For "/cfg/a.json" the file is "a.json" and the directory passed to the listing is
            // "/cfg/".
            string file = Path.GetFileName(online_file);
            string dir = online_file.Replace(file,"");
            // If the listing fails, directoryListSimple returns a single empty string, which no
            // non-empty file name matches.
            string[] ListDir = directoryListSimple(dir);
            bool res = false;
            foreach(string f in ListDir)
            {
                // The match is exact and case-sensitive against each listed name.
                if (f==file)
                {
                    res = true;
                    logger.Debug("{0} Exists",online_file);
                    break;
                }
            }
            return res;
        }
        /* Metodo directoryListSimple */
        public string[] directoryListSimple(string directory)
        {
            try
            {
                // The directory path is appended to host like the other paths, so it needs a
                // leading "/".
                ftpRequest = (FtpWebRequest)WebRequest.Create(host + directory);
                ftpRequest.Credentials = new NetworkCredential(user, pass);
                ftpRequest.UseBinary = true;
                ftpRequest.UsePassive = true;
                ftpRequest.KeepAlive = false;
                ftpRequest.Timeout = 5000;
                ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                logger.Debug("Try directoryListSimple: {0}",directory);
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();
                StreamReader ftpReader = new StreamReader(ftpStream);
                string directoryRaw = null;
                try
                {
                    // Peek returns -1 once the listing stream is exhausted.
                    while (ftpReader.Peek() != -1)
                    {
                        // Names are joined with a trailing separator, so the listing "a.json" then
                        // "b.json" builds "a.json|b.json|".
                        directoryRaw += ftpReader.ReadLine() + "|";
                    }
                }
                catch (Exception ex)
                {
                    logger.Warn("Fail directoryListSimple: {0}",ex.Message);
                }
                ftpReader.Close();
                try
                {
                    // Splitting "a.json|b.json|" yields "a.json", "b.json" and a final empty
                    // string. An empty listing leaves directoryRaw null, Split throws, and control
                    // falls through to the return below.
                    string[] directoryList = directoryRaw.Split("|".ToCharArray());
                    // Returning here still runs the finally block, which closes the stream and
                    // response before the caller gets the array.
                    return directoryList;
                }
                catch (Exception ex)
                {
                    logger.Warn("Fail directoryListSimple: {0}", ex.Message);
                }
                
            }
            catch (Exception ex)
            {
                logger.Warn("Fail directoryListSimple: {0}", ex.Message);
            }
            finally
            {
                if (ftpStream != null) ftpStream.Close();
                if (ftpResponse != null) ftpResponse.Close();
                logger.Debug("directoryListSimple: {0} created", directory);
                ftpRequest = null;
            }
            // Failures produce a one-element array holding an empty string, not null, so callers
            // such as existFile can loop over the result without a null check.
            return new string[] {""};
        }

        /* JSON De/Serialize Helpers */
        public class Add
        {
            public int logic_addr { get; set; }
            public string serial { get; set; }
            public string label { get; set; }
            public int zone { get; set; }
            public string description { get; set; }
        }

        /// <summary>
        /// A point entry to remove, carrying the cloud_uid the other side assigned it.
        /// </summary>
        public class Delete
        {
            public int logic_addr { get; set; }
            public string serial { get; set; }
            public string label { get; set; }
            public long cloud_uid { get; set; }
        }

        /// <summary>
        /// A listed point. cloud_uid is object so it can hold whatever value, including null, the
        /// deserializer produces.
        /// </summary>
        public class List
        {
            public int logic_addr { get; set; }
            public string serial { get; set; }
            public string label { get; set; }
            public int zone { get; set; }
            public object cloud_uid { get; set; }
        }

        /// <summary>
        /// Under DataContractSerializer only the members marked DataMember are read and written.
        /// </summary>
        [DataContract]
        public class loops
        {
            [DataMember]
            public string label { get; set; }
            [DataMember]
            public Points points { get; set; }
            [DataMember]
            public int panel { get; set; }
        }

        /// <summary>
        /// Groups a loop's point changes by kind: add, swap, list and delete.
        /// </summary>
        public class Points
        {
            public List<Add> add { get; set; }
            public List<Swap> swap { get; set; }
            /// <summary>
            /// List&lt;List&gt; resolves to the generic System list holding the nested List class,
            /// since C# tells them apart by the type argument.
            /// </summary>
            public List<List> list { get; set; }
            public List<Delete> delete { get; set; }
        }

        /// <summary>
        /// Top of the document: the systems plus author, version and update time.
        /// </summary>
        public class Root
        {
            public List<Systems> systems { get; set; }
            public long author_id { get; set; }
            public string version { get; set; }
            public string updated_at { get; set; }
        }

        /// <summary>
        /// A point whose serial replaces serial_old at the same logic_addr.
        /// </summary>
        public class Swap
        {
            public int logic_addr { get; set; }
            public string serial { get; set; }
            public string serial_old { get; set; }
            public string label { get; set; }
            public long cloud_uid { get; set; }
        }

        public class panels
        {
            [DataMember]
            public int id { get; set; }
            [DataMember]
            public string label { get; set; }
        }

        public class zones
        {
            [DataMember]
            public int id { get; set; }
            [DataMember]
            public int index { get; set; }
            [DataMember]
            public string label { get; set; }
            [DataMember]
            public int panel { get; set; }
        }

        /// <summary>
        /// One system with its panels, zones and loops.
        /// </summary>
        public class Systems
        {
            public int cloud_id { get; set; }
            /// <summary>
            /// Unlike the other members, panels and zones are public fields rather than properties,
            /// so only a serializer that handles fields will read or write them.
            /// </summary>
            public List<panels> panels;
            public List<zones> zones;
            public string label { get; set; }
            public string created_at { get; set; }
            public string updated_at { get; set; }
            public List<loops> loops { get; set; }
        }
    }
}
