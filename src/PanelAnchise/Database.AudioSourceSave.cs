using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {


        #region IMGPANEL_IAS


        /// <summary>
        /// Salva nel database la tabella IMGPANEL_IAS specificata
        /// </summary>
        public static bool SaveIMGPANEL_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces all image rows of one node, identified by solution, cluster and node, with
            // 100 rows indexed 0..99. Returns false after showing the error message.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [IMGPANEL_IAS] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                // Found only decides whether the DELETE runs; the inserts below run in either
                // case.
                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    // The delete must come before the inserts, or the new rows would sit beside
                    // the old ones with the same solution, cluster, node and index.
                    Query += "DELETE * FROM [IMGPANEL_IAS] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////


                cmd = new OleDbCommand();
                cmd.Connection = miaConn;

                //Aggiungo i record e li imposto con il valore letto dalla scheda
                for (int n = 0; n <= 99; n++)
                {

                    Query = "";
                    Query += "INSERT INTO [IMGPANEL_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_IMGPANEL_IAS], [ADDR_INIZIO], [LENIMG], [EXT], [FILE]) values (";
                    Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    Query += ID_CLUSTER.ToString() + ",";
                    Query += ID_NODO.ToString() + ",";
                    Query += n.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.Descrittore[n].addr_inizio.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.Descrittore[n].lenImg.ToString() + ",";
                    // The ? is a positional OLE DB placeholder, filled by the single parameter
                    // added below. OLE DB ignores the name "@EXT" and matches by order, so any new
                    // ? placed before it must get its parameter added first.
                    Query += "?,";

                    //Se non è già stato caricato qualcosa meglio non inviare dati null che potrebbero creare problemi.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.File[n].file != null)
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.File[n].file.Length > 0)
                            Query += "0x" + System.BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.File[n].file).Replace("-", "");
                        else
                            Query += "0x00";
                    else
                        Query += "0x00";

                    Query += ")";


                    //imposto il nome della variabile che deve eseguire l'sql
                    cmd.CommandText = Query;
                    // The same command object is reused for all 100 rows, so the previous row's
                    // parameter must be removed. Without Clear the second row would carry two
                    // parameters for one placeholder.
                    cmd.Parameters.Clear();
                    // A null extension is stored as an empty string rather than DBNull.
                    cmd.Parameters.AddWithValue("@EXT", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.Descrittore[n].ext ?? "");
                    //scrive il record
                    cmd.ExecuteNonQuery();

                }

                cmd = null;
                ds1 = null;

                return true;
            }
            catch (Exception err)
            {
                // Any failure, from the query or from an out-of-range index, is shown to the user
                // and reported as false. The rows deleted and inserted before the failure stay as
                // they are.
                MessageBox.Show(err.Message);
                return false;
            }



        }

        #endregion

        #region NETWORKPRG_IAS


        /// <summary>
        /// Salva nel database la tabella network 
        /// </summary>
        public static bool SaveNetworkPrg_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces the single network row of one node. Returns false after showing the error
            // message.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [NETWORKPRG_IAS]" + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                // Found only decides whether the DELETE runs; the insert runs in either case.
                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    // Deleting first keeps one network row per node, since its key repeats the
                    // node id.
                    Query += "DELETE * FROM [NETWORKPRG_IAS] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////

                Query = "";
                Query += "INSERT INTO [NETWORKPRG_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_NETWORKPRG_IAS], [MYIP], [MYNETMASK], [MYGATEWAY], [MYPORT], [MYCLUSTER]) values (";
                Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                Query += ID_CLUSTER.ToString() + ",";
                Query += ID_NODO.ToString() + ",";
                // ID_NETWORKPRG_IAS is set to the node id, so each node has exactly one network
                // row and its key repeats ID_NODO.
                Query += ID_NODO.ToString() + ",";
                Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyIP.ToString() + ",";
                Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyNetMask.ToString() + ",";
                Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyGateway.ToString() + ",";
                Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyPort.ToString() + ",";
                Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyCluster.ToString() + ")";

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);

                //Esegue
                cmd.ExecuteNonQuery();


                cmd = null;
                ds1 = null;

                // True only after the single insert has run.
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }



        }
        #endregion

        #region FLASHMEXPRIORITY


        /// <summary>
        /// Salva nel database la tabella FLASHMEXPRIORITY specificata
        /// </summary>
        public static bool Save_FLASHMEXPRIORITY(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces the 60 flash-message priority rows of one node.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [FLASHMEXPRIORITY] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                // Found only decides whether the DELETE runs; the inserts run in either case.
                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    // Old rows are removed before the 60 new ones, so every index appears once per
                    // node.
                    Query += "DELETE * FROM [FLASHMEXPRIORITY] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////

                //Aggiunge i modelli e li imposta con il valore letto dalla scheda
                for (int n = 0; n < 60; n++)
                {

                    Query = "";
                    Query += "INSERT INTO [FLASHMEXPRIORITY] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_FLASHMEXPRIORITY], [ID_IFAMEVAC], [PRIORITY]) values (";
                    Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    Query += ID_CLUSTER.ToString() + ",";
                    Query += ID_NODO.ToString() + ",";
                    Query += n.ToString() + ",";
                    // ID_IFAMEVAC always receives the node id, not a separate module index.
                    Query += ID_NODO.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.FlashMexPriority[n].ToString() + ")";

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }

                cmd = null;
                ds1 = null;

                return true;
            }
            catch (Exception err)
            {
                // A failure partway through leaves the rows inserted so far in place after the
                // delete.
                MessageBox.Show(err.Message);
                return false;
            }



        }

        #endregion

        #region SDMEXPRIORITY


        /// <summary>
        /// Salva nel database la tabella SDMEXPRIORITY specificata
        /// </summary>
        public static bool Save_SDMEXPRIORITY(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces the 40 SD-message priority rows of one node.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [SDMEXPRIORITY] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    // Old rows are removed before the 40 new ones, so every index appears once per
                    // node.
                    Query += "DELETE * FROM [SDMEXPRIORITY] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////

                //Aggiunge i modelli e li imposta con il valore letto dalla scheda
                for (int n = 0; n < 40; n++)
                {

                    Query = "";
                    Query += "INSERT INTO [SDMEXPRIORITY] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_SDMEXPRIORITY], [ID_IFAMEVAC], [PRIORITY]) values (";
                    Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    Query += ID_CLUSTER.ToString() + ",";
                    Query += ID_NODO.ToString() + ",";
                    Query += n.ToString() + ",";
                    // As in the other priority table, ID_IFAMEVAC is the node id.
                    Query += ID_NODO.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.SDMexPriority[n].ToString() + ")";

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                cmd = null;
                ds1 = null;

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }



        }

        #endregion

        #region COMP_MESSAGE

        /// <summary>
        /// Salva nel database la tabella COMP_MESSAGE specificata
        /// </summary>
        public static bool Save_COMP_MESSAGE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces the 8 composed-message rows of one node. Label and priority come from
            // ComposedMexPanelPrg, and the four message slots come from EvacBoardParams.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [COMP_MESSAGE] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    Query += "DELETE * FROM [COMP_MESSAGE] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////

                //Aggiunge i modelli e li imposta con il valore letto dalla scheda
                for (int n = 0; n < 8; n++)
                {

                    Query = "";
                    Query += "INSERT INTO [COMP_MESSAGE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_COMP_MESSAGE], [ID_IFAMEVAC], [LABEL], [COMPOSEDMSG1], [COMPOSEDMSG2], [COMPOSEDMSG3], [COMPOSEDMSG4], [PRIORITY]) values (";
                    Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    Query += ID_CLUSTER.ToString() + ",";
                    Query += ID_NODO.ToString() + ",";
                    Query += n.ToString() + ",";
                    // ID_IFAMEVAC is the node id, and ID_COMP_MESSAGE is the message index 0..7.
                    Query += ID_NODO.ToString() + ",";
                    // The label from saveLabel is placed between single quotes as an SQL text
                    // literal.
                    Query += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.ComposedMexPanelPrg[n].Label) + "',";
                    // ComposedMsg holds four entries per composed message, [n,0] to [n,3], which
                    // map in order to COMPOSEDMSG1 to COMPOSEDMSG4.
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[n, 0].ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[n, 1].ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[n, 2].ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[n, 3].ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.ComposedMexPanelPrg[n].Priority.ToString() + ")";

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }

                cmd = null;
                ds1 = null;

                return true;
            }
            catch (Exception err)
            {
                // A failure partway through leaves the rows inserted so far in place after the
                // delete.
                MessageBox.Show(err.Message);
                return false;
            }



        }

        #endregion

        #region AUDIO_SOURCES

        /// <summary>
        /// Salva nel database la tabella AUDIO_SOURCES specificata
        /// </summary>
        public static bool Save_AUDIO_SOURCES(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces the 10 audio-source rows of one node.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [AUDIO_SOURCES] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    Query += "DELETE * FROM [AUDIO_SOURCES] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////

                //Aggiunge i modelli e li imposta con il valore letto dalla scheda
                for (int n = 0; n < 10; n++)
                {

                    Query = "";
                    Query += "INSERT INTO [AUDIO_SOURCES] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_AUDIO_SOURCES], [ID_IFAMEVAC], [LABEL], [ENROLLED], [PRIORITY]) values (";
                    Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    Query += ID_CLUSTER.ToString() + ",";
                    Query += ID_NODO.ToString() + ",";
                    Query += n.ToString() + ",";
                    // ID_IFAMEVAC is the node id, and ID_AUDIO_SOURCES is the source index 0..9.
                    Query += ID_NODO.ToString() + ",";
                    // The label from saveLabel is placed between single quotes as an SQL text
                    // literal.
                    Query += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.AudioSourcePanelPrg[n].Label) + "',";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.AudioSourcePanelPrg[n].Flags.Enrolled.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.AudioSourcePanelPrg[n].Priority.ToString() + ")";

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }

                cmd = null;
                ds1 = null;

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }



        }

        #endregion

        #region LOGICAL_AUDIO_SOURCES

        /// <summary>
        /// Salva nel database la tabella LOGICAL_AUDIO_SOURCES specificata
        /// </summary>
        public static bool Save_LOGICAL_AUDIO_SOURCES(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces the 256 logical audio source rows of one node, one per SourcePrg entry.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [LOGICAL_AUDIO_SOURCES] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    Query += "DELETE * FROM [LOGICAL_AUDIO_SOURCES] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////

                //Aggiunge i modelli e li imposta con il valore letto dalla scheda
                for (int n = 0; n < 256; n++)
                {

                    Query = "";
                    Query += "INSERT INTO [LOGICAL_AUDIO_SOURCES] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LOGICAL_AUDIO_SOURCES], [ID_IFAMEVAC], [CHIMEID], [CHIMEREPETITION], [REPETITION], [PAUSE]) values (";
                    Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    Query += ID_CLUSTER.ToString() + ",";
                    Query += ID_NODO.ToString() + ",";
                    Query += n.ToString() + ",";
                    // ID_IFAMEVAC is the node id, and ID_LOGICAL_AUDIO_SOURCES is the source index
                    // 0..255.
                    Query += ID_NODO.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[n].ChimeID.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[n].ChimeRepetition.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[n].Repetition.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[n].Pause.ToString() + ")";

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }

                cmd = null;
                ds1 = null;

                return true;
            }
            catch (Exception err)
            {
                // A failure partway through leaves the rows inserted so far in place after the
                // delete.
                MessageBox.Show(err.Message);
                return false;
            }



        }

        #endregion

        #region AUX_AUDIO_INPUTS

        /// <summary>
        /// Salva nel database la tabella AUX_AUDIO_INPUTS specificata
        /// </summary>
        public static bool Save_AUX_AUDIO_INPUTS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces the 2 auxiliary audio input rows of one node.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [AUX_AUDIO_INPUTS] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    Query += "DELETE * FROM [AUX_AUDIO_INPUTS] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////

                //Aggiunge i modelli e li imposta con il valore letto dalla scheda
                for (int n = 0; n < 2; n++)
                {

                    Query = "";
                    Query += "INSERT INTO [AUX_AUDIO_INPUTS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_AUX_AUDIO_INPUTS], [ID_IFAMEVAC], [AUDIO_ZONEMASK], [NORMALLYCLOSED], [LEVELTRIGGERD], [LEVEL], [PRIORITY]) values (";
                    Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    Query += ID_CLUSTER.ToString() + ",";
                    Query += ID_NODO.ToString() + ",";
                    Query += n.ToString() + ",";
                    // ID_IFAMEVAC is the node id, and ID_AUX_AUDIO_INPUTS is the input index 0 or
                    // 1.
                    Query += ID_NODO.ToString() + ",";
                    // Unlike the image file, the zone mask keeps the dashes and is quoted as text,
                    // so {0x01, 0xFF} is stored as '01-FF'. The reading code must split on the
                    // dashes to rebuild the bytes.
                    Query += "'" + System.BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[n].ZoneMask) + "',";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[n].AuxInputFlags.NormallyClosed.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[n].AuxInputFlags.LevelTriggered.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[n].Level.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.AuxInput[n].Priority.ToString() + ")";

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }

                cmd = null;
                ds1 = null;

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }



        }

        #endregion

        #region AUDIO_INPUTS

        /// <summary>
        /// Salva nel database la tabella AUDIO_INPUTS specificata
        /// </summary>
        public static bool Save_AUDIO_INPUTS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            // Replaces the 8 audio input rows of one node, storing volume and the three level
            // values.
            OleDbCommand cmd = null;
            OleDbDataAdapter filladapter = null;
            DataSet ds1 = new DataSet();
            string Query;
            bool Found = false;

            try
            {
                ///////////////////////////////////////
                // Prima cerco se esiste già il record
                ///////////////////////////////////////

                //crea la query
                Query = "";
                Query += "SELECT * FROM [AUDIO_INPUTS] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                //instazio il comando e lo passo al datastream
                cmd = new OleDbCommand(Query, miaConn);
                filladapter = new OleDbDataAdapter(cmd);

                //crea la ram
                filladapter.Fill(ds1);

                if (ds1.Tables[0].Rows.Count == 0) Found = false; else Found = true;

                cmd = null;
                filladapter = null;

                //////////////////////////////////////////
                // Se è stato trovato cancella il record
                ///////////////////////////////////////


                if (Found)
                {
                    //crea la query
                    Query = "";
                    Query += "DELETE * FROM [AUDIO_INPUTS] " + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }


                //////////////////////////////////////////////////////
                // Aggiungo il record ed inserisce tutti i dati nei vari campi
                /////////////////////////////////////////////////////

                //Aggiunge i modelli e li imposta con il valore letto dalla scheda
                for (int n = 0; n < 8; n++)
                {

                    Query = "";
                    Query += "INSERT INTO [AUDIO_INPUTS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_AUDIO_INPUTS], [ID_IFAMEVAC], [VOLUME], [LOWLEVEL], [MIDLEVEL], [HIGHLEVEL]) values (";
                    Query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    Query += ID_CLUSTER.ToString() + ",";
                    Query += ID_NODO.ToString() + ",";
                    Query += n.ToString() + ",";
                    // ID_IFAMEVAC is the node id, and ID_AUDIO_INPUTS is the input index 0..7.
                    Query += ID_NODO.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.InputPrg[n].Volume.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.InputPrg[n].LowLevel.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.InputPrg[n].MidLevel.ToString() + ",";
                    Query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.InputPrg[n].HighLevel.ToString() + ")";

                    //instazio il comando e lo passo al datastream
                    cmd = new OleDbCommand(Query, miaConn);

                    //Esegue
                    cmd.ExecuteNonQuery();

                }

                cmd = null;
                ds1 = null;

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }



        }

        #endregion

    }
}
