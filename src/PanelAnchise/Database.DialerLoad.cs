/*
 * Loads one node's configuration from an OLE DB database into the in-memory RamGlobale structure,
 * at RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO]. Each loader builds a SELECT filtered by
 * solution, cluster and node, fills a DataSet, and copies every returned row's columns into that
 * node's fields. On any exception it shows the message in a message box and returns false;
 * otherwise it returns true, including when no rows match. RamGlobale is passed by ref, so writes
 * reach the caller's variable, and nested loaders get the same variable. LoadDialer_COMPACT calls
 * LoadCONTACT_COMPACT for each dialer row, alongside the SMS-command and remote-call-action
 * loaders; LoadDialer calls the remote-number loader instead.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    internal partial class Database
    {
        #region LedModule
        /// <summary>
        /// Copies LED rows for one LED module into LedPrg entries, indexed by each row's ID_LED.
        /// The target depends on the node's MODELLO: PRAESIDIA and PRAESIDIA-ULTRA nodes write into
        /// LedModule[ID_LEDMODULE]. Any other model writes into the node's single LedModuleCompact,
        /// and in that case ID_LEDMODULE only narrows the query.
        /// </summary>
        public static bool LoadLED(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LEDMODULE, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdapter;
            // The DataSet is created before the try so it exists for the whole method; Fill places
            // the query result in Tables[0].
            System.Data.DataSet myDS = new System.Data.DataSet();

            try
            {
                // Istruzione sql per recuperare i dati della centrale 
                string strsql = "";

                // Ids are concatenated as decimal text. For example, solution 1, cluster 2, node 3
                // and module 0 give "SELECT * FROM LED  WHERE ID_SOLUZIONE=1 AND ID_CLUSTER=2 AND
                // ID_NODO=3 AND ID_LEDMODULE=0".
                strsql += "SELECT * FROM LED " + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND";
                strsql += " ID_CLUSTER=" + ID_CLUSTER.ToString();
                strsql += " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_LEDMODULE=" + ID_LEDMODULE.ToString();

                // Creazione del comando SQL
                miaCmd = new OleDbCommand(strsql, miaConn);
                // Creazione dell'adattatore dati
                miaAdapter = new OleDbDataAdapter(miaCmd);
                // Riempimento dati verso il Dataset miaDS
                miaAdapter.Fill(myDS);



                // Se la tabella non è vuota
                if (myDS.Tables[0].Rows.Count > 0)
                {

                    // The comparison is exact and case-sensitive, so any other text, including
                    // null, takes the compact branch. The node is only indexed here, after at
                    // least one row has been returned.
                    if ((RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA") || (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        foreach (System.Data.DataRow mioRow in myDS.Tables[0].Rows)
                        {

                            // ID_LED is used directly as an array index. A value outside LedPrg
                            // throws and lands in the outer catch, leaving earlier rows already
                            // written.
                            int ledNum = Convert.ToInt32(mioRow["ID_LED"]);

                            // BMSPANEL packs two bytes: the low byte goes to BmsPanel and the high
                            // byte to StandByCol. For example, 515 gives 515 % 256 = 3 for
                            // BmsPanel and 515 / 256 = 2 for StandByCol. A negative value or one
                            // above 65535 makes Convert.ToUInt16 throw.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].BmsPanel = (byte)(Convert.ToUInt16(mioRow["BMSPANEL"]) % 256);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].StandByCol = (byte)(Convert.ToUInt16(mioRow["BMSPANEL"]) / 256);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].BmsRegister = Convert.ToUInt16(mioRow["BMSREGISTER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].RedMask = Convert.ToUInt16(mioRow["REDMASK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].GreenMask = Convert.ToUInt16(mioRow["GREENMASK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].YellowMask = Convert.ToUInt16(mioRow["YELLOWMASK"]);
                            // The blink masks are loaded only for the PRAESIDIA models; the
                            // compact branch below sets just the steady red, green and yellow
                            // masks.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].BlinkRedMask = Convert.ToUInt16(mioRow["BLINKREDMASK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].BlinkGreenMask = Convert.ToUInt16(mioRow["BLINKGREENMASK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[ID_LEDMODULE].LedPrg[ledNum].BlinkYellowMask = Convert.ToUInt16(mioRow["BLINKYELLOWMASK"]);
                        }
                    }
                    else
                    {
                        // Same row-to-LED mapping as above, but every module's rows land in the
                        // node's single LedModuleCompact.
                        foreach (System.Data.DataRow mioRow in myDS.Tables[0].Rows)
                        {

                            int ledNum = Convert.ToInt32(mioRow["ID_LED"]);

                            // Same BMSPANEL byte split as in the PRAESIDIA branch.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[ledNum].BmsPanel = (byte)(Convert.ToUInt16(mioRow["BMSPANEL"]) % 256);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[ledNum].StandByCol = (byte)(Convert.ToUInt16(mioRow["BMSPANEL"]) / 256);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[ledNum].BmsRegister = Convert.ToUInt16(mioRow["BMSREGISTER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[ledNum].RedMask = Convert.ToUInt16(mioRow["REDMASK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[ledNum].GreenMask = Convert.ToUInt16(mioRow["GREENMASK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.LedPrg[ledNum].YellowMask = Convert.ToUInt16(mioRow["YELLOWMASK"]);
                        }
                    }


                }

                // These assignments only drop the local references; the command and adapter are
                // not disposed here.
                miaCmd = null;
                miaAdapter = null;


                // Pulizia di tutti gli elementi
                miaCmd = null;
                myDS = null;


                // Also reached when the query matched nothing, in which case RamGlobale is left
                // unchanged.
                return true;

            }
            catch (Exception mioErrore)
            {
                // The caller only sees false; any fields assigned before the exception stay in
                // RamGlobale.
                MessageBox.Show(mioErrore.Message);
                return false;
            }
        }
        #endregion

        #region Dialer_Contact_Compact
        /// <summary>
        /// Copies every DIALER_CONTACT row of the node into DialerCompact.NumTel, indexed by
        /// ID_DIALER_CONTACT. It is called from LoadDialer_COMPACT for each DIALER row, and can
        /// also be called on its own.
        /// </summary>
        public static bool LoadCONTACT_COMPACT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdapter;
            System.Data.DataSet myDS = new System.Data.DataSet();


            try
            {
                #region Costruzione Query
                // Istruzione sql per recuperare i dati della centrale 
                string strsql = "";

                // There is no contact filter, so all contacts stored for this node are read in one
                // query.
                strsql += "SELECT * FROM DIALER_CONTACT";
                strsql += " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND";
                strsql += " ID_CLUSTER=" + ID_CLUSTER.ToString();
                strsql += " AND ID_NODO=" + ID_NODO.ToString() + " ";
                #endregion

                // Creazione del comando SQL
                miaCmd = new OleDbCommand(strsql, miaConn);
                // Creazione dell'adattatore dati
                miaAdapter = new OleDbDataAdapter(miaCmd);
                // Riempimento dati verso il Dataset miaDS
                miaAdapter.Fill(myDS);



                // Se la tabella non è vuota
                if (myDS.Tables[0].Rows.Count > 0)
                {

                    foreach (System.Data.DataRow mioRow in myDS.Tables[0].Rows)
                    {

                        // The contact id is used directly as the NumTel index; an out-of-range id
                        // throws into the outer catch.
                        int contactNum = Convert.ToInt32(mioRow["ID_DIALER_CONTACT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Label = Convert.ToString(mioRow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].SupervisionTime = Convert.ToUInt16(mioRow["SUPERVISIONTIME"]);
                        // The text is written into the fixed field through ScriviStringa. The
                        // count argument differs per field: 6 here and 20 for NUMERO.
                        ScriviStringa(mioRow["CODICECLIENTE"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].CodCliente, 6, 0);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Tipo = Convert.ToByte(mioRow["TIPO"]);
                        ScriviStringa(mioRow["NUMERO"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Numero, 20, 0);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].ActionOnRecognized = Convert.ToByte(mioRow["ACTIONONRECOGNIZED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Opzioni.channel = Convert.ToByte(mioRow["CHANNEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Opzioni.backupSMS = Convert.ToByte(mioRow["BACKUPSMS"]);
                        // IP is held as one 32-bit unsigned value; a negative or out-of-range
                        // column value makes Convert.ToUInt32 throw.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].IP = Convert.ToUInt32(mioRow["IP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Port = Convert.ToUInt16(mioRow["PORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Encryption = Convert.ToByte(mioRow["ENCRYPTION"]);

                        // All 32 key bytes are zeroed first, so a shorter or empty KEY column
                        // leaves zeros behind rather than bytes from an earlier load into the same
                        // contact.
                        for (int i = 0; i < 32; i++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Key[i] = 0;
                        }



                        // This inner try swallows any key-parsing error. Bytes parsed before the
                        // failure are kept, the rest stay zero, and loading of the contact
                        // continues with the SIA fields.
                        try
                        {
                            // The KEY text is split on '-'. Each piece's position in the split is
                            // its index in Key.
                            string[] keys = mioRow["KEY"].ToString().Split('-');

                            for (int i = 0; i < keys.Length; i++)
                            {
                                // Empty pieces are skipped but still use up a position. For
                                // example, "0A--FF" splits into "0A", "" and "FF", so Key[0] and
                                // Key[2] are set and Key[1] stays 0.
                                if (keys[i] != "")
                                {
                                    // Each piece goes through ConvertAny2Any with 16 and 10, and
                                    // the result is narrowed to a byte. A result above 255, or a
                                    // piece index of 32 or more, throws into the swallowing catch
                                    // above.
                                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].Key[i] = Convert.ToByte(AnchiseFunction.ConvertAny2Any(keys[i], 16, 10));
                                }

                            }
                        }
                        catch (Exception) { }




                        // These are read after the key block, so a malformed KEY never stops them
                        // from loading.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].SIAFlags = Convert.ToByte(mioRow["SIAFLAGS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.NumTel[contactNum].SIA_Mode = Convert.ToByte(mioRow["SIA_MODE"]);


                    }


                }

                miaCmd = null;
                miaAdapter = null;


                // Pulizia di tutti gli elementi
                miaCmd = null;
                myDS = null;


                return true;

            }
            catch (Exception mioErrore)
            {
                MessageBox.Show(mioErrore.Message);
                return false;
            }

        }
        #endregion

        #region Dialer Compact
        /// <summary>
        /// Reads the node's DIALER rows into DialerCompact, decoding the SLOT column into four
        /// channel flags. For each row it then runs the SMS-command, remote-call-action and
        /// compact-contact loaders. Their bool results are ignored, so this method can return true
        /// even when a nested loader reported an error.
        /// </summary>
        public static bool LoadDialer_COMPACT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdapter;
            System.Data.DataSet myDS = new System.Data.DataSet();

            try
            {
                #region Costruzione Query
                // Istruzione sql per recuperare i dati della centrale 
                string strsql = "";

                // This is the same query that LoadDialer runs; the two methods copy the same
                // columns into different node structures.
                strsql += "SELECT * FROM DIALER ";
                strsql += " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND";
                strsql += " ID_CLUSTER=" + ID_CLUSTER.ToString();
                strsql += " AND ID_NODO=" + ID_NODO.ToString();
                #endregion

                // Creazione del comando SQL
                miaCmd = new OleDbCommand(strsql, miaConn);
                // Creazione dell'adattatore dati
                miaAdapter = new OleDbDataAdapter(miaCmd);
                // Riempimento dati verso il Dataset miaDS
                miaAdapter.Fill(myDS);




                // Se la tabella non è vuota
                if (myDS.Tables[0].Rows.Count > 0)
                {

                    // With several matching rows, each one overwrites the same scalar fields and
                    // reruns the nested loaders, so the last row decides the final values.
                    foreach (System.Data.DataRow mioRow in myDS.Tables[0].Rows)
                    {
                        //CommChannels
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.IP = 0;
                        // All four channel flags are reset before decoding, so only bits present
                        // in this row's SLOT end up enabled.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.GPRS = 0;
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.GSM = 0;
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.PSTN = 0;

                        // SLOT must fit a byte, or Convert.ToByte throws. IsBitSet tests bits 0 to
                        // 3 of it for IP, GPRS, GSM and PSTN in turn; any higher bits are not
                        // examined here.
                        byte tmpChannel = Convert.ToByte(mioRow["SLOT"]);
                        if (AnchiseFunction.IsBitSet(tmpChannel, 0)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.IP = 1;
                        if (AnchiseFunction.IsBitSet(tmpChannel, 1)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.GPRS = 1;
                        if (AnchiseFunction.IsBitSet(tmpChannel, 2)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.GSM = 1;
                        if (AnchiseFunction.IsBitSet(tmpChannel, 3)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CommChannels.PSTN = 1;

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Enrolled = Convert.ToByte(mioRow["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Version = Convert.ToByte(mioRow["VERSION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.DelayMissingPSTN = Convert.ToUInt16(mioRow["DELAYMISSINGPSTN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.CallAttempts = Convert.ToByte(mioRow["CALLATTEMPTS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.RepeatMessage = Convert.ToByte(mioRow["REPEATMESSAGE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.VolumeVoce = Convert.ToByte(mioRow["VOLUMEVOCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.VolumeDTMF = Convert.ToByte(mioRow["VOLUMEDTMF"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.VolumeToniIngPSTN = Convert.ToByte(mioRow["VOLUMETONIINGPSTN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Options.Flags = Convert.ToUInt16(mioRow["OPTIONFLAGS"]);
                        // The count passed to ScriviStringa changes per field: 30 for the APN and
                        // greeting texts, 6 for the port, 100 for the domain, 16 for the user
                        // name, 220 for the cloud URLs and 32 for the SIA key.
                        ScriviStringa(mioRow["APNNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.APN_Name, 30, 0);
                        ScriviStringa(mioRow["USERAPN"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.User_APN, 30, 0);
                        ScriviStringa(mioRow["PASSAPN"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.Pass_APN, 30, 0);
                        ScriviStringa(mioRow["GREETING"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.Greeting, 30, 0);
                        // PORT is stored here as text through ScriviStringa, unlike a contact's
                        // Port, which is converted to a UInt16.
                        ScriviStringa(mioRow["PORT"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.Port, 6, 0);
                        ScriviStringa(mioRow["DOMAINNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.DomainName, 100, 0);
                        ScriviStringa(mioRow["USERNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.UserName, 16, 0);
                        ScriviStringa(mioRow["URLS_CLOUD"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.URLs_Cloud, 220, 0);
                        ScriviStringa(mioRow["SIAKEY"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.SIA_Key, 32, 0);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.GPRS.SIA_ModeAES = Convert.ToByte(mioRow["SIA_MODEAES"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.VolumeIn = Convert.ToByte(mioRow["VOLUMEIN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.VolumeOut = Convert.ToByte(mioRow["VOLUMEOUT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.VolumeBalance = Convert.ToByte(mioRow["VOLUMEBALANCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.NumSmsRedirect = Convert.ToByte(mioRow["NUMSMSREDIRECT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.CreditThreshold = Convert.ToByte(mioRow["CREDITTHRESHOLD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Gsm.CreditCheckPeriod = Convert.ToByte(mioRow["CREDITCHECKPERIOD"]);

                        // The column is named CREDITCHECKFLAG, singular, and feeds
                        // CreditCheck.Flags.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CreditCheck.Flags = Convert.ToByte(mioRow["CREDITCHECKFLAG"]);

                        ScriviStringa(mioRow["NUMMESSRICHIESTA"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CreditCheck.NumMessRichiesta, 50, 0);
                        ScriviStringa(mioRow["NUMRISPOSTA"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CreditCheck.NumRisposta, 20, 0);
                        ScriviStringa(mioRow["MESSRISPOSTA"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.CreditCheck.MessRisposta, 30, 0);
                        // The nested loaders run only after this row's dialer fields are stored.
                        // They reuse the same connection and the same RamGlobale variable, and
                        // they run in order: SMS commands, remote call actions, then contacts.
                        LoadCMDSMS(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, 0, miaConn);
                        LoadREMOTECALLACTION(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_NODO, miaConn);
                        // A false result from the contact loader is not checked, so the compact
                        // dialer is still reported as loaded.
                        LoadCONTACT_COMPACT(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, miaConn);



                    }


                }

                // These assignments only drop the local references; nothing is disposed here.
                miaCmd = null;
                miaAdapter = null;


                // Pulizia di tutti gli elementi
                miaCmd = null;
                myDS = null;


                // Also reached when no DIALER row exists, in which case DialerCompact and its
                // nested tables are left as they were.
                return true;

            }
            catch (Exception mioErrore)
            {
                // The caller only sees false; fields and nested tables loaded before the exception
                // are kept.
                MessageBox.Show(mioErrore.Message);
                return false;
            }
        }
        #endregion

        #region Dialer
        /// <summary>
        /// Reads the same DIALER rows into the node's Dialer structure rather than DialerCompact.
        /// Board data (serial number, raw SLOT, position, enrolled flag) is stored in BoardCfg.
        /// Remote numbers come from LoadREMOTENUMTEL instead of the compact contact table, and
        /// RITARDOGUASTOGSM is read as well.
        /// </summary>
        public static bool LoadDialer(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCmd;
            OleDbDataAdapter miaAdapter;
            System.Data.DataSet myDS = new System.Data.DataSet();

            try
            {
                #region Costruzione Query
                // Istruzione sql per recuperare i dati della centrale 
                string strsql = "";

                strsql += "SELECT * FROM DIALER ";
                strsql += " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND";
                strsql += " ID_CLUSTER=" + ID_CLUSTER.ToString();
                strsql += " AND ID_NODO=" + ID_NODO.ToString();
                #endregion

                // Creazione del comando SQL
                miaCmd = new OleDbCommand(strsql, miaConn);
                // Creazione dell'adattatore dati
                miaAdapter = new OleDbDataAdapter(miaCmd);
                // Riempimento dati verso il Dataset miaDS
                miaAdapter.Fill(myDS);




                // Se la tabella non è vuota
                if (myDS.Tables[0].Rows.Count > 0)
                {

                    foreach (System.Data.DataRow mioRow in myDS.Tables[0].Rows)
                    {


                        // The column name SERILANUMBER must match the table as written. A negative
                        // value makes Convert.ToUInt32 throw.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.BoardCfg.SerialNumber = Convert.ToUInt32(mioRow["SERILANUMBER"]);
                        // SLOT is kept as the raw byte here and is not split into channel flags as
                        // in the compact loader.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.BoardCfg.SLot = Convert.ToByte(mioRow["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.BoardCfg.Position = Convert.ToByte(mioRow["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(mioRow["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.DelayMissingPSTN = Convert.ToUInt16(mioRow["DELAYMISSINGPSTN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.CallAttempts = Convert.ToByte(mioRow["CALLATTEMPTS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.RepeatMessage = Convert.ToByte(mioRow["REPEATMESSAGE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.VolumeVoce = Convert.ToByte(mioRow["VOLUMEVOCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.VolumeDTMF = Convert.ToByte(mioRow["VOLUMEDTMF"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.VolumeToniIngPSTN = Convert.ToByte(mioRow["VOLUMETONIINGPSTN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Options.Flags = Convert.ToUInt16(mioRow["OPTIONFLAGS"]);

                        // The same string fields and counts as the compact loader, written into
                        // Dialer.GPRS.
                        ScriviStringa(mioRow["APNNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.APN_Name, 30, 0);
                        ScriviStringa(mioRow["USERAPN"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.User_APN, 30, 0);
                        ScriviStringa(mioRow["PASSAPN"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.Pass_APN, 30, 0);
                        ScriviStringa(mioRow["GREETING"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.Greeting, 30, 0);
                        ScriviStringa(mioRow["PORT"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.Port, 6, 0);
                        ScriviStringa(mioRow["DOMAINNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.DomainName, 100, 0);
                        ScriviStringa(mioRow["USERNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.UserName, 16, 0);
                        ScriviStringa(mioRow["URLS_CLOUD"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.URLs_Cloud, 220, 0);
                        ScriviStringa(mioRow["SIAKEY"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.SIA_Key, 32, 0);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.GPRS.SIA_ModeAES = Convert.ToByte(mioRow["SIA_MODEAES"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.VolumeIn = Convert.ToByte(mioRow["VOLUMEIN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.VolumeOut = Convert.ToByte(mioRow["VOLUMEOUT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.VolumeBalance = Convert.ToByte(mioRow["VOLUMEBALANCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.NumSmsRedirect = Convert.ToByte(mioRow["NUMSMSREDIRECT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.CreditThreshold = Convert.ToByte(mioRow["CREDITTHRESHOLD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Gsm.CreditCheckPeriod = Convert.ToByte(mioRow["CREDITCHECKPERIOD"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.CreditCheck.Flags = Convert.ToByte(mioRow["CREDITCHECKFLAG"]);
                        ScriviStringa(mioRow["NUMMESSRICHIESTA"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.CreditCheck.NumMessRichiesta, 50, 0);
                        ScriviStringa(mioRow["NUMRISPOSTA"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.CreditCheck.NumRisposta, 20, 0);
                        ScriviStringa(mioRow["MESSRISPOSTA"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.CreditCheck.MessRisposta, 30, 0);
                        // The nested loaders run before RITARDOGUASTOGSM is read. Their bool
                        // results are ignored, just as in the compact loader.
                        LoadCMDSMS(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_NODO, miaConn);
                        LoadREMOTECALLACTION(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_NODO, miaConn);
                        LoadREMOTENUMTEL(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_NODO, miaConn);
                        // If this conversion throws, everything already written, including the
                        // nested loaders' output, stays in RamGlobale, and the method returns
                        // false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.RitardoGuastoGSM = Convert.ToByte(mioRow["RITARDOGUASTOGSM"]);


                    }


                }

                // These assignments only drop the local references; the command and adapter are
                // not disposed here.
                miaCmd = null;
                miaAdapter = null;


                // Pulizia di tutti gli elementi
                miaCmd = null;
                myDS = null;


                // Also true when the node has no DIALER row, leaving Dialer untouched.
                return true;

            }
            catch (Exception mioErrore)
            {
                // The error is shown to the user, and the caller only gets false back.
                MessageBox.Show(mioErrore.Message);
                return false;
            }
        }
        #endregion


    }

}
