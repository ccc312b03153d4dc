// Stand-in for the FTPClient library (FTPConnection, FTPMode, FTPFileTransferType) that Janus.JanusFTP calls:
// a session (host, login, current folder) kept over System.Net.FtpWebRequest, doing real transfers.
// Every failure is thrown as an exception, as JanusFTP expects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace FTPClient
{
    public enum FTPMode { Passive, Active }

    public enum FTPFileTransferType { ASCII, Binary }

    public class FTPConnection
    {
        private string host;
        private NetworkCredential credential;
        private bool passive = true;
        private string currentDirectory = "/";

        /// <summary>
        /// Logs in to host (an address, optionally with ":port") and starts in the root folder.
        /// Throws when the server cannot be reached or refuses the login.
        /// </summary>
        public void Open(string remoteHost, string user, string password, FTPMode mode)
        {
            host = remoteHost;
            credential = new NetworkCredential(user, password);
            passive = (mode == FTPMode.Passive);
            currentDirectory = "/";
            Request("/", WebRequestMethods.Ftp.PrintWorkingDirectory, true).Close();
        }

        public void Close()
        {
            host = null;
            credential = null;
            currentDirectory = "/";
        }

        /// <summary>Enters a folder (absolute or relative to the current one); throws when it cannot be listed.</summary>
        public void SetCurrentDirectory(string directory)
        {
            string dir = FullPath(directory);
            if (!dir.EndsWith("/")) dir += "/";
            ReadLines(dir);
            currentDirectory = dir;
        }

        /// <summary>Names of the current folder's entries that match the wildcard mask (* and ?).</summary>
        public string[] Dir(string mask)
        {
            Regex match = new Regex("^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$");
            List<string> names = new List<string>();
            foreach (string line in ReadLines(currentDirectory))
            {
                string name = line.TrimEnd('/');
                name = name.Substring(name.LastIndexOf('/') + 1);
                if (name != "." && name != ".." && match.IsMatch(name))
                    names.Add(name);
            }
            return names.ToArray();
        }

        public void MakeDir(string directory)
        {
            Request(FullPath(directory), WebRequestMethods.Ftp.MakeDirectory, true).Close();
        }

        public void DeleteFile(string remoteFileName)
        {
            Request(FullPath(remoteFileName), WebRequestMethods.Ftp.DeleteFile, true).Close();
        }

        /// <summary>Downloads remoteFileName (relative to the current folder) to localFileName.</summary>
        public void GetFile(string remoteFileName, string localFileName, FTPFileTransferType type)
        {
            using (FtpWebResponse response = Request(FullPath(remoteFileName), WebRequestMethods.Ftp.DownloadFile, type == FTPFileTransferType.Binary))
            using (Stream remote = response.GetResponseStream())
            using (FileStream local = File.Create(localFileName))
            {
                remote.CopyTo(local);
            }
        }

        /// <summary>Uploads localFileName into the current folder under its own file name.</summary>
        public void SendFile(string localFileName, FTPFileTransferType type)
        {
            string name = localFileName.Substring(localFileName.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
            FtpWebRequest request = Create(FullPath(name), WebRequestMethods.Ftp.UploadFile, type == FTPFileTransferType.Binary);
            using (FileStream local = File.OpenRead(localFileName))
            using (Stream remote = request.GetRequestStream())
            {
                local.CopyTo(remote);
            }
            ((FtpWebResponse)request.GetResponse()).Close();
        }

        private string FullPath(string path)
        {
            return path.StartsWith("/") ? path : currentDirectory + path;
        }

        private string[] ReadLines(string directory)
        {
            using (FtpWebResponse response = Request(directory, WebRequestMethods.Ftp.ListDirectory, true))
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        private FtpWebResponse Request(string path, string method, bool binary)
        {
            return (FtpWebResponse)Create(path, method, binary).GetResponse();
        }

        private FtpWebRequest Create(string path, string method, bool binary)
        {
            if (host == null) throw new InvalidOperationException("FTP connection is not open");
            // "%2F" makes the path absolute instead of relative to the login folder.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + host + "/%2F" + path.TrimStart('/')));
            request.Method = method;
            request.Credentials = credential;
            request.UsePassive = passive;
            request.UseBinary = binary;
            request.KeepAlive = false;
            return request;
        }
    }
}
