/*
 * Wraps one FTP connection to a device at janus_ip and reports results as 0/-1 codes or booleans,
 * keeping the last exception text in janus_error. open must succeed before getfile or sendfile
 * will run, since both check janus_status, and close clears that flag. Every directory helper
 * changes the connection's current directory as a side effect, so later relative names resolve
 * against wherever the last call left it. The delete and clean methods swallow their errors.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Design;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace Janus
{
    class JanusFTP
    {
        /// <summary>
        /// Single connection shared by every method; its current directory persists from one call
        /// to the next.
        /// </summary>
        private FTPClient.FTPConnection client;
        /// <summary>
        /// Transfer type selectors for getfile and sendfile; any value other than FILE_ASCII
        /// selects binary.
        /// </summary>
        public const int FILE_ASCII = 0;
        public const int FILE_BIN = 1;
        public string janus_ip = "";
        /// <summary>
        /// Fallback credentials that open tries when janus_user and janus_pass are rejected.
        /// </summary>
        public string janus_user_default = "root";
        public string janus_pass_default = "<DEFAULT_PASSWORD>";
        public string janus_user = "";
        public string janus_pass = "";
        /// <summary>
        /// Set only by a successful open and cleared only by a successful close; getfile and
        /// sendfile return -1 while it is false.
        /// </summary>
        public bool janus_status = false;
        /// <summary>
        /// Holds the full ToString of the last caught exception and is never reset on success, so
        /// it may describe an earlier failure.
        /// </summary>
        private string janus_error = "";

        /********************************************/
        public JanusFTP()
        {
            janus_ip = "";
            client = new FTPClient.FTPConnection();
        }
        /********************************************/
        public JanusFTP(string ip)
        {
            janus_ip = ip;
            client = new FTPClient.FTPConnection();
        }
        /********************************************/
        public int open()
        {
            // An empty argument keeps the address already stored in janus_ip.
            return open("");
        }
        /********************************************/
        public int open(string ip)
        {
            // A non-empty argument replaces the stored address, so later calls to open() reuse it.
            if (ip != "")
                janus_ip = ip;
            if (janus_ip == "") 
                return -1;

            // Tries the configured credentials first and retries with the defaults on any
            // exception. Only a failure of the second attempt returns -1.
            try
            {
                client.Open(janus_ip, janus_user, janus_pass, FTPClient.FTPMode.Passive);
            }
            catch
            {
                try
                {
                    client.Open(janus_ip, janus_user_default, janus_pass_default, FTPClient.FTPMode.Passive);
                }
                catch (Exception e)
                {
                    janus_error = e.ToString();
                    return (-1);
                }
            }
            janus_status = true;
            return 0;
        }

        /******************************************/
        public int close()
        {
            try
            {
                client.Close();
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return (-1);
            }
            janus_status = false;
            return 0;
        }

        public bool isdir(string dir)
        {
            // A failed directory change throws out of this method, so it either returns true or
            // throws.
            client.SetCurrentDirectory(dir);
            return true;
        }

        public bool EsisxtDir(string dir)
        {
            try
            {
                // Tests existence by entering the directory, which leaves the connection there on
                // success.
                client.SetCurrentDirectory(dir);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool ExistDir(string inDir, string file)
        {

            try
            {
                client.SetCurrentDirectory(inDir);
                // Compares each listing entry to file by exact string equality. Any error,
                // including a missing inDir, yields false.
                string[] fileList = client.Dir("*");
                foreach (String s in fileList)
                {
                    if (s == file) return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool CreateDir(string dir)
        {
            try
            {
                client.MakeDir(dir);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /******************************************/
        public int getfile(string filename, string dir, string localfile, int type)
        {
            // Refused before open succeeds, and nothing is written to janus_error.
            if (!janus_status) return -1;

            FTPClient.FTPFileTransferType mod;

            if (type == FILE_ASCII) mod = FTPClient.FTPFileTransferType.ASCII;
            else mod = FTPClient.FTPFileTransferType.Binary;

            try
            {
                // Enters dir first so filename is resolved inside it; if that fails, -1 is
                // returned before any transfer starts.
                client.SetCurrentDirectory(dir);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return (-1);
            }
            try
            {
                client.GetFile(filename, localfile, mod);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return (-1);
            }
            return 0;
        }
        /******************************************/
        public int sendfile(string filename, string dir, int type)
        {
            if (!janus_status) return -1;

            FTPClient.FTPFileTransferType mod;

            if (type == FILE_ASCII) mod = FTPClient.FTPFileTransferType.ASCII;
            else mod = FTPClient.FTPFileTransferType.Binary;

            try
            {
                client.SetCurrentDirectory(dir);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return (-1);
            }
            try
            {
                client.SendFile(filename, mod);
            }
            catch (Exception e)
            {
                janus_error = e.ToString();
                return (-1);
            }


            return 0;
        }
        /// <summary>
        /// Errors are swallowed, so callers cannot tell whether the file was removed.
        /// </summary>
        public virtual void DeleteFile(string remoteFileName)
        {
            try
            {
                client.DeleteFile(remoteFileName);
            }
            catch { }

        }
        public virtual void DeleteDirectory(string remoteDirName)
        {
            try
            {
                client.SetCurrentDirectory(remoteDirName);
                // Removes only entries matching *.png, addressing each as remoteDirName plus the
                // listed name. For example, "/img/" and "a.png" give "/img/a.png". The directory
                // itself is not removed.
                String[] filelist = client.Dir("*.png");

                foreach (string file in filelist)
                {
                    client.DeleteFile(remoteDirName + file);
                }

            }
            catch { }
        }

        public virtual void CleanDirectory(List<string> remoteDirList, string remoteDirName, string ext = "*")
        {
            try
            {
                client.SetCurrentDirectory(remoteDirName);
                // Deletes each file matching "*."+ext whose listed name is not in remoteDirList.
                // With ext "png" and a list holding only "a.png", a.png is kept and b.png is
                // deleted. The default ext gives the pattern "*.*".
                String[] filelist = client.Dir("*."+ext);

                foreach (string file in filelist )
                {
                    if (!remoteDirList.Contains(file))
                        client.DeleteFile(remoteDirName + file);
                }

            }
            catch 
            { 
                // Any failure, including one partway through the deletions, shows this message box
                // instead of propagating.
                System.Windows.Forms.MessageBox.Show("Lan Device not ready");
            }

            
    }
}
}
