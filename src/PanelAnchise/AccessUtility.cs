/*
 * Creates, compacts, exports, backs up and restores Access .mdb files, wrapping each path in a Jet
 * 4.0 OLE DB connection string. Create builds an empty database through an ADOX catalog. Compact
 * and Export both have the JRO engine write a compacted copy to a second path. Compact then
 * overwrites the source with that copy and shows errors in a message box. Export instead opens the
 * copy and passes ID_SOLUZIONE to Database.EliminaTutteSOLUZIONI. Backup and Recover are plain
 * overwriting file copies in opposite directions.
 */
using System;
using System.Data.OleDb;
using System.Windows;
using System.Runtime.CompilerServices;
using System.IO;

namespace PanelAnchise
{
    public class AccessUtility
    {
        

        /// <summary>
        /// Crea un nuovo .mdb
        /// </summary>
        /// <param name="mdbPath"></param>
        public void Create(string mdbPath)
        {
            // An existing file is rejected, so Create only ever makes a new database and never
            // replaces one.
            if (File.Exists(mdbPath))
            {
                throw(new Exception(","));
            }
            // The parameter is reused to hold the full connection string, so the plain path is no
            // longer available after this line.
            mdbPath = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;
            var cat=new ADOX.Catalog();
            cat.Create(mdbPath);
        }
        /// <summary>
        /// Comprime/ripara un mdb
        /// </summary>
        /// <param name="mdbPath"></param>
        /// <returns></returns>
        public void Compact(
            string mdbPath)
        {
            try
            {
                if (!File.Exists(mdbPath))
                {
                    throw (new Exception(","));
                }

                // The name joins year, month, day, hour, minute and second with no padding or
                // separators, then adds ".bak".
                string strDbTempPath = DateTime.Now.Year.ToString();
                strDbTempPath += DateTime.Now.Month.ToString();
                strDbTempPath += DateTime.Now.Day.ToString();
                strDbTempPath += DateTime.Now.Hour.ToString();
                strDbTempPath += DateTime.Now.Minute.ToString();
                strDbTempPath += DateTime.Now.Second.ToString();
                strDbTempPath += ".bak";
                // The temp file goes in the source's folder, taken up to and including the last
                // backslash. With no backslash, LastIndexOf gives -1, the prefix is empty, and the
                // file lands in the current directory.
                strDbTempPath = mdbPath.Substring(0, mdbPath.LastIndexOf("\\") + 1) + strDbTempPath;

                string strConnecTemp = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDbTempPath;
                string strConnecPro = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;

                var jro = new JRO.JetEngine();
                // The source is only read here, and the compacted result goes to the temp path.
                jro.CompactDatabase(strConnecPro, strConnecTemp);

                // The temp file is deleted only after it has been copied over the source.
                // Reversing these steps would lose the compacted data.
                File.Copy(strDbTempPath, mdbPath,true);
                File.Delete(strDbTempPath);
            }
            catch (Exception ex)
            {
                // Failures end here and are not rethrown, so callers cannot tell whether
                // compaction succeeded.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// esporta il database 
        /// </summary>
        /// <param name="mdbPath"></param>
        /// <param name="export"></param>
        /// <returns></returns>
        public void Export(
            string mdbPath,
            string export, int ID_SOLUZIONE)
        {
            if (!File.Exists(mdbPath))
            {
                throw(new Exception(","));
            }
            
            string strConnecTemp = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + export;
            string strConnecPro = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;

            var jro = new JRO.JetEngine();
            jro.CompactDatabase(strConnecPro, strConnecTemp);

            OleDbConnection Mycon = new OleDbConnection();
            try
            {
                // Any failure while opening the copy or deleting from it is swallowed. The
                // connection is closed afterwards either way.
                Database.ApriChiudiConnessione(ref Mycon, "", "", export, true);
                Database.EliminaTutteSOLUZIONI(ID_SOLUZIONE, Mycon);
            }
            catch (Exception)
            {

            }
            Mycon.Close();
        }
        /// <summary>
        /// Back Up (comprimi e salva in mdb2)
        /// </summary>
        /// <param name="mdb1"></param>
        /// <param name="mdb2"></param>
        /// <returns></returns>
        public void Backup(
            string mdb1,
            string mdb2)
        {
            if (!File.Exists(mdb1))
            {
                throw(new Exception(""));
            }

            try
            {
                // The target is overwritten if it exists. IOExceptions are rethrown as a plain
                // Exception carrying the full text of the original.
                File.Copy(mdb1, mdb2,true);
            }
            catch (IOException iox)
            {
                throw(new Exception(iox.ToString()));
            }
        }
        /// <summary>
        /// Recovery (prende un mbd2 e copia su mdb1)
        /// </summary>
        /// <param name="mdb1"></param>
        /// <param name="mdb2"></param>
        /// <returns></returns>
        public void Recover(
            string mdb1,string mdb2)
        {
            if (!File.Exists(mdb2))
            {
                throw (new Exception(""));
            }

            try
            {
                // This copies mdb2 onto mdb1 and overwrites it. Only mdb2 is checked for
                // existence.
                File.Copy(mdb2, mdb1,true);
            }
            catch (IOException iox)
            {
                throw (new Exception(iox.ToString()));
            }

        }
    }
}
