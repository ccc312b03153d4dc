/*
 * Deletes a solution's records and then its separate per-solution .mdb file, or runs the
 * evacuation update for a solution. Each method opens its own OleDb connection through
 * ApriChiudiConnessione and closes it when done.
 */
using PanelAnchise;
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using System.Data.OleDb;
using System.IO;

using System.Diagnostics.Eventing;

namespace PanelAnchise
{
    internal partial class Database
    {

        public static void EliminaProgrammazione(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE)
        {

            OleDbConnection conn = new OleDbConnection();
            bool Connesso;
            // If the connection cannot be opened, neither the records nor the file are removed.
            Connesso = ApriChiudiConnessione(ref conn, "", "", PathDataDB(), true);
            if (Connesso == true)
            {

                EliminaSOLUZIONE(ref RamGlobale, ID_SOLUZIONE, conn);

                conn.Close();
                // The file name comes from the id: for example, ID 7 gives 7_SOLUTION.mdb in the
                // Data folder under the startup path.
                string sDbFileName = ID_SOLUZIONE + "_SOLUTION";
                // When the file is absent, only the database records are removed.
                if (File.Exists(Application.StartupPath + "\\Data\\" + sDbFileName + ".mdb"))
                {
                    File.Delete(Application.StartupPath + "\\Data\\" + sDbFileName + ".mdb");
                }

            }

        }





        public static void CompactAndRestore()
        {

            String sPath;


            sPath = AnchiseGeneral.PathData();
            string sourceConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + "\\DB.mdb;Jet OLEDB:Database"; // Creiamo la stringa di connessione 
            string destConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sPath + "\\test1.mdb;Jet OLEDB:Database";  // Creiamo la stringa di connessione 

            string strFileOriginal = sPath + "\\DB.mdb";
            string strFilecompatto = sPath + "\\test1.mdb";
        }


        public static void AggiornaSoluzioneEvac(ref Tag_RAM_Globale RamGlobale, int IDSoluzione, globaldatatype DatiGlobali)
        {

           
            OleDbConnection conn = new OleDbConnection();
  
            // The update runs only when the connection opens; otherwise the method returns
            // silently.
            if (ApriChiudiConnessione(ref conn, "", "", PathDataDB(), true))
            {
                
                 AggiornaSOLUZIONE_EVAC(IDSoluzione, conn);

                conn.Close();
                GC.Collect();
            }

        }

    }

}
