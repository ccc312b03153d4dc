/*
 * Copies per-node settings from OleDb tables into RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO],
 * one table per method. Each method builds a SELECT filtered by solution, cluster and node (plus
 * repeater for FIRMAROM_IAS), fills a DataSet, and converts each row's columns into fields. Tables
 * with many entries per node use an id column of the row as the array index, while single-entry
 * tables let every matching row overwrite the same fields. The methods share only the RamGlobale
 * argument and the caller's open connection. Load_PANEL_FPAMIAS reads FPMCPU_present, so its
 * result depends on what earlier code stored there.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    partial class Database
    {
        #region PANEL_FPAMIAS

        /// <summary>
        /// Loads the single panel record of a node and also decides the node's IsPresente flag.
        /// RamGlobale is passed by ref, so writes go through the caller's variable. The method
        /// returns true both when a row was found and when none was; false comes only from an
        /// exception that reaches the outer handler. Conversion errors inside the row loop never
        /// reach that handler, because the inner try catches them.
        /// </summary>
        public static Boolean Load_PANEL_FPAMIAS(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbDataAdapter miaCommDS;
            DataSet DS = new DataSet();
            OleDbCommand Comm;
            //Select
            try
            {
                String Query = "";
                // The ids are ints, so their text holds only digits and an optional minus sign.
                // For example, solution 1, cluster 2 and node 3 give "... WHERE ID_SOLUZIONE=1 AND
                // ID_CLUSTER=2 AND ID_NODO=3".
                Query = Query + "SELECT * FROM [PANEL_FPAMIAS]  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Comm = new OleDbCommand(Query, miaConn);

                miaCommDS = new OleDbDataAdapter(Comm);
                // Fill creates DS.Tables[0] from the result set, with its columns, even when no
                // row matches. The row-count test below relies on that table existing.
                miaCommDS.Fill(DS);
                // With at least one row the node is marked present. With none, the else branch
                // clears IsPresente only when FPMCPU_present is false, so a node whose CPU flag is
                // set keeps the IsPresente value it already had.
                if (DS.Tables[0].Rows.Count > 0)
                {
                    // IsPresente is set before any column is read. It therefore stays true even if
                    // a later conversion in the inner try fails.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IsPresente = true;
                    // An exception from any column below is swallowed here. Fields written before
                    // the failing column keep their new values, later ones keep their old values,
                    // and the method still returns true without a message.
                    try
                    {
                        // Only one panel record per node is kept. If several rows match, each
                        // overwrites the same fields, and the last row read wins.
                        foreach (DataRow Riga in DS.Tables[0].Rows)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Label = Convert.ToString(Riga["LABEL"]);
                            // Convert.ToByte throws OverflowException for values outside 0..255
                            // and InvalidCastException for DBNull. Either one stops this row at
                            // the inner catch.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Info.Cabinet = Convert.ToByte(Riga["CABINET"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Info.Slot = Convert.ToByte(Riga["SLOT"]);
                            // The value is stored as ushort, so the column must hold 0..65535.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.ClearSilenceTime = Convert.ToUInt16(Riga["CLEARSILENCETIME"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.RepeaterAddress = Convert.ToByte(Riga["REPEATERADDRESS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.BuzzerMute = Convert.ToByte(Riga["BUZZERMUTE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.ModBusTcpDisabled = Convert.ToByte(Riga["MODBUSTCPDISABLED"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.DimLCDOnMainFault = Convert.ToByte(Riga["DIMLCDONMAINFAULT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.CmdsFromFirePanel = Convert.ToByte(Riga["CMDSFROMFIREPANEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.IsPanel = Convert.ToByte(Riga["ISPANEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Flag.LockSilence = Convert.ToByte(Riga["LOCKSILENCE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.UltraType = Convert.ToByte(Riga["TYPE"]);
                            // Columns ACTIVEEVT1 to ACTIVEEVT11 fill ActiveEvtPriority[0] to [10].
                            // The +1 is needed because the column names start at 1: i = 0 reads
                            // "ACTIVEEVT1" and i = 10 reads "ACTIVEEVT11". ActiveEvtPriority needs
                            // at least 11 elements, or the inner catch ends the row.
                            for (int i = 0; i < 11; i++)
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.ActiveEvtPriority[i] = Convert.ToByte(Riga["ACTIVEEVT" + Convert.ToString(i + 1)]);
                            Byte Extra = 0;
                            // EXTRA packs several flags into one byte. Each of the five fields
                            // below gets the IsBitSet result for one bit index, 0 through 4,
                            // passed through Convert.ToByte. Bits 5 to 7 of EXTRA are not read
                            // here.
                            Extra = Convert.ToByte(Riga["EXTRA"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.DefaultButtonPos = Convert.ToByte(AnchiseFunction.IsBitSet(Extra, 0));
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.PPT = Convert.ToByte(AnchiseFunction.IsBitSet(Extra, 1));
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.FirePanelSynchro = Convert.ToByte(AnchiseFunction.IsBitSet(Extra, 2));
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.SDCard = Convert.ToByte(AnchiseFunction.IsBitSet(Extra, 3));
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].PanelFPAMIAS.Extra.ChangeRemotely = Convert.ToByte(AnchiseFunction.IsBitSet(Extra, 4));

                            // Convert.ToBoolean maps a nonzero number to true and zero to false,
                            // and accepts a boolean column as is. A DBNull value throws and is
                            // caught by the inner try.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPAM_present = Convert.ToBoolean(Riga["FPAM_PRESENT"]);
                            // These node-level zone and sector counts come from the panel row, so
                            // they only change when a PANEL_FPAMIAS row exists for the node.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SystemZonesNum = Convert.ToUInt16(Riga["SYSTEMZONESNUM"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SystemSectorsNum = Convert.ToUInt16(Riga["SYSTEMSECTORSNUM"]);
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    //NODO E' INSERITO MA E' MORTO
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPMCPU_present == false)
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IsPresente = false;//NODO PERSO 
                }

                Comm = null;
                miaCommDS = null;

                Comm = null;
                DS = null;
                // This return is reached on both the found and the not-found path. A missing panel
                // row is therefore reported only through IsPresente, not through the return value.
                return true;


            }
            catch (Exception Err)
            {
                // This handler catches errors from the query, such as a missing table or a
                // connection that is not open, and from indexing LanCluster or Nodo in the else
                // branch. MessageBox.Show is modal, so the calling thread waits until the message
                // is dismissed.
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion //PANEL_FPAMIAS

        #region FIRMAROM_IAS

        /// <summary>
        /// Loads the firmware identification fields of a node for one repeater index. IndexRepeater
        /// only narrows the query: every row is written to the same FirmaRomIAS of the node. Calls
        /// for different repeaters therefore overwrite each other, and the last call that finds a
        /// row wins. When no row matches, the fields are left unchanged and true is returned.
        /// </summary>
        public static Boolean Load_FIRMAROM_IAS(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            OleDbDataAdapter miaCommDS;
            DataSet DS = new DataSet();
            OleDbCommand Comm;
            //Select
            try
            {
                String Query = "";
                // For example, cluster 2, node 3 and repeater 0 add "AND ID_REPEATER=0" to the
                // same three-id filter used by the other methods.
                Query = Query + "SELECT * FROM [FIRMAROM_IAS]  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                Comm = new OleDbCommand(Query, miaConn);

                miaCommDS = new OleDbDataAdapter(Comm);
                miaCommDS.Fill(DS);

                if (DS.Tables[0].Rows.Count > 0)
                {
                    // There is no inner try here. A conversion error leaves the fields written so
                    // far for the row, then goes to the outer handler, which shows a message and
                    // returns false.
                    foreach (DataRow Riga in DS.Tables[0].Rows)
                    {
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.FirmaHardware = Convert.ToString(Riga["FIRMAHARDWARE"]);
                        // The column is read under the name LANGUAGEAVILABLE. The DataRow indexer
                        // throws ArgumentException if the table has no column by that name.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.LanguageAvailable = Convert.ToUInt16(Riga["LANGUAGEAVILABLE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.Brand = Convert.ToByte(Riga["BRAND"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.LoopsAvailable = Convert.ToByte(Riga["LOOPSAVAILABLE"]);
                        // The four version numbers are each stored as ushort. A value above 65535
                        // or below 0 throws OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.PrgMapVersion = Convert.ToUInt16(Riga["PRGMAPVERSION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.StructVersion = Convert.ToUInt16(Riga["STRUCTVERSION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.CmdVersion = Convert.ToUInt16(Riga["CMDVERSION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.RtMapVersion = Convert.ToUInt16(Riga["RTMAPVERSION"]);
                    }

                }
                Comm = null;
                miaCommDS = null;
                Comm = null;
                DS = null;
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion //FIRMAROM_IAS

        #region INIMEVACPRG

        /// <summary>
        /// Loads the evacuation program of a node. The board-level fields (serial number, enrolled,
        /// evaluate, accept rearm, accept silence) are rewritten by every row, so the last row read
        /// wins for them. The zone-specific fields go into EvacZonePrg at the index taken from
        /// ID_INIMEVACPRG.
        /// </summary>
        public static Boolean Load_INIMEVACPRG(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbDataAdapter miaCommDS;
            DataSet DS = new DataSet();
            OleDbCommand Comm;
            //Select
            try
            {
                String Query = "";
                Query = Query + "SELECT * FROM [INIMEVACPRG] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Comm = new OleDbCommand(Query, miaConn);

                miaCommDS = new OleDbDataAdapter(Comm);
                miaCommDS.Fill(DS);

                if (DS.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Riga in DS.Tables[0].Rows)
                    {
                        int IndexInimEvacPrg;
                        // ID_INIMEVACPRG is used directly as an array index into EvacZonePrg. A
                        // value outside the array throws IndexOutOfRangeException, which ends the
                        // load with a message and false, and rows after that one are not loaded.
                        IndexInimEvacPrg = Convert.ToInt32(Riga["ID_INIMEVACPRG"]);
                        // The serial number is read from the column named SERILANUMBER and stored
                        // as uint, so the column must hold 0..4294967295.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.BoardCfg.SerialNumber = Convert.ToUInt32(Riga["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.BoardCfg.BoardCfg_Flags.Enrolled =  Convert.ToByte(Riga["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.Evaluate = Convert.ToByte(Riga["EVALUATE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.AcceptRearm =Convert.ToByte(Riga["ACCEPTREARM"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.AcceptSilence = Convert.ToByte(Riga["ACCEPTSILENCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].EvacGroups = Convert.ToUInt16(Riga["EVACGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Message.MsgForStdby = Convert.ToByte(Riga["MSGFORSTDBY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Message.MsgForAlert = Convert.ToByte(Riga["MSGFORALERT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Message.MsgForPreActive = Convert.ToByte(Riga["MSGFORPREACTIVE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Message.MsgForActive = Convert.ToByte(Riga["MSGFORACTIVE"]);
                        // SILENCEBLE holds several flags in one byte. Bit 0 is copied to
                        // Silenceble and bits 4 to 7 are copied to Delay. Bits 1 to 3 of the
                        // column are not read here.
                        Byte Flag = 0;
                        Flag =  Convert.ToByte(Riga["SILENCEBLE"]);
                        // SetBit receives the field's current value, so whatever this load does
                        // not pass in comes from the value the field already had. Bit index 0 is
                        // used on both sides.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Silenceble = AnchiseFunction.SetBit(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Silenceble, 0, AnchiseFunction.IsBitSet(Flag,0));
                        // Delay is built over four calls. Each call passes the result of the
                        // previous one back into SetBit, so the four lines must keep reading the
                        // updated field. The bit index is the same in the column and in the field,
                        // 4 through 7.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Delay = AnchiseFunction.SetBit(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Delay, 4, AnchiseFunction.IsBitSet(Flag, 4));
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Delay = AnchiseFunction.SetBit(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Delay, 5, AnchiseFunction.IsBitSet(Flag, 5));
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Delay = AnchiseFunction.SetBit(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Delay, 6, AnchiseFunction.IsBitSet(Flag, 6));
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Delay = AnchiseFunction.SetBit(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[IndexInimEvacPrg].Flag.Delay, 7, AnchiseFunction.IsBitSet(Flag, 7));
                    }

                }
                Comm = null;
                miaCommDS = null;
                Comm = null;
                DS = null;
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion //INIMEVACPRG

        #region ACTION_IAS

        /// <summary>
        /// Loads the action list of a node. Each row fills ActionIAS at the index given by
        /// ID_ACTION_IAS, so that value must fit the array. Entries with no row keep their earlier
        /// contents.
        /// </summary>
        public static Boolean Load_ACTION_IAS(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbDataAdapter miaCommDS;
            DataSet DS = new DataSet();
            OleDbCommand Comm;
            //Select
            try
            {
                String Query = "";
                Query = Query + "SELECT * FROM [ACTION_IAS] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Comm = new OleDbCommand(Query, miaConn);

                miaCommDS = new OleDbDataAdapter(Comm);
                miaCommDS.Fill(DS);

                if (DS.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Riga in DS.Tables[0].Rows)
                    {
                        int IndexActionIas;
                        // An out-of-range index throws here, on the first field written. The outer
                        // handler then reports it and returns false.
                        IndexActionIas = Convert.ToInt32(Riga["ID_ACTION_IAS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].Label = Convert.ToString(Riga["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].ActionElement.How = Convert.ToByte(Riga["HOW"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].ActionElement.What = Convert.ToByte(Riga["WHAT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].Cluster = Convert.ToByte(Riga["CLUSTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].Panel = Convert.ToByte(Riga["PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].ActionElement.Where.Idx = Convert.ToUInt16(Riga["IDX"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].ActionElement.Where.Block = Convert.ToByte(Riga["BLOCK"]);
                        // For and NextAction are ushort, so the columns must hold 0..65535.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].ActionElement.For = Convert.ToUInt16(Riga["FOR"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].NextAction = Convert.ToUInt16(Riga["NEXTACTION"]);
                        String[] MyData;
                        // AUDIO_ZONEMASK is text of two-digit hex bytes joined by '-'. For
                        // example, "0A-FF-00" splits into three parts and sets ZonesMask[0] = 10,
                        // [1] = 255 and [2] = 0. A DBNull column becomes "", which splits into one
                        // empty part that Convert.ToByte cannot parse.
                        MyData = Convert.ToString(Riga["AUDIO_ZONEMASK"].ToString()).Split('-');
                        // The number of parts is not matched to the length of ZonesMask. Fewer
                        // parts leave the trailing bytes unchanged, while more parts than elements
                        // throw IndexOutOfRangeException and end the load with false.
                        for (int i = 0; i < MyData.Length; i++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[IndexActionIas].ActionElement.ZonesMask[i] = Convert.ToByte(MyData[i], 16);
                    }

                }
                Comm = null;
                miaCommDS = null;
                Comm = null;
                DS = null;
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion //ACTION_IAS

        #region AUDIO_SECTOR

        /// <summary>
        /// Loads the audio sectors of a node. ID_AUDIO_SECTOR selects the AudioSector entry, and
        /// each entry takes a label and a zone mask.
        /// </summary>
        public static Boolean Load_AUDIO_SECTOR(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbDataAdapter miaCommDS;
            DataSet DS = new DataSet();
            OleDbCommand Comm;
            //Select
            try
            {
                String Query = "";
                Query = Query + "SELECT * FROM [AUDIO_SECTOR] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Comm = new OleDbCommand(Query, miaConn);

                miaCommDS = new OleDbDataAdapter(Comm);
                miaCommDS.Fill(DS);

                if (DS.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Riga in DS.Tables[0].Rows)
                    {
                        int IndexAudioSector;
                        IndexAudioSector = Convert.ToInt32(Riga["ID_AUDIO_SECTOR"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioSector[IndexAudioSector].Label = Convert.ToString(Riga["LABEL"]);
                        String[] MyData;
                        // Uses the same '-'-separated hex layout as the action zone mask. For
                        // example, "01-80" sets AudioZoneMask[0] = 1 and [1] = 128 and leaves
                        // later bytes as they were.
                        MyData = Convert.ToString(Riga["AUDIO_ZONEMASK"].ToString()).Split('-');
                        for (int i = 0; i < MyData.Length; i++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioSector[IndexAudioSector].AudioZoneMask[i] = Convert.ToByte(MyData[i], 16);
                    }

                }
                Comm = null;
                miaCommDS = null;
                Comm = null;
                DS = null;
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion //AUDIO_SECTOR

        #region AUDIO_FILE


        /// <summary>
        /// Loads the audio file descriptors of a node into AudioFile, indexed by ID_AUDIO_FILE.
        /// Each entry takes its label, start address, length, type and, when present, its stored
        /// body bytes.
        /// </summary>
        public static Boolean Load_AUDIO_FILE(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbDataAdapter miaCommDS;
            DataSet DS = new DataSet();
            OleDbCommand Comm;
            //Select
            try
            {
                String Query = "";
                Query = Query + "SELECT * FROM [AUDIO_FILE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Comm = new OleDbCommand(Query, miaConn);

                miaCommDS = new OleDbDataAdapter(Comm);
                miaCommDS.Fill(DS);

                if (DS.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Riga in DS.Tables[0].Rows)
                    {
                        int IndexAudioFile;
                        IndexAudioFile = Convert.ToInt32(Riga["ID_AUDIO_FILE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[IndexAudioFile].Label = Convert.ToString(Riga["LABEL"]);
                        // StartAddress and Length are uint. A negative value or one above
                        // 4294967295 throws OverflowException, which goes to the outer handler.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[IndexAudioFile].StartAddress = Convert.ToUInt32(Riga["STARTADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[IndexAudioFile].Length = Convert.ToUInt32(Riga["LENGTH"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[IndexAudioFile].Type = Convert.ToByte(Riga["TYPE"]);
                        // A DBNull BODY leaves body as it was before this call; it is not cleared.
                        // The cast to Byte[] throws InvalidCastException if the column does not
                        // hold binary data.
                        if (!Convert.IsDBNull(Riga["BODY"]))
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[IndexAudioFile].body = (Byte[])Riga["BODY"];
                        // A body of exactly one byte is replaced with null, so a stored 1-byte
                        // value reads as "no body". For example, a length of 1 gives null, a
                        // length of 0 keeps an empty array, and a length of 2 or more is kept as
                        // is.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[IndexAudioFile].body != null)
                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[IndexAudioFile].body.Length == 1)
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioFile[IndexAudioFile].body = null;
                    }

                }
                Comm = null;
                miaCommDS = null;
                Comm = null;
                DS = null;
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion //AUDIO_FILE

        #region SD_AUDIO_FILE

        /// <summary>
        /// Loads the SD audio file entries of a node into SdAudioFile, indexed by ID_SD_AUDIO_FILE.
        /// It follows the same steps as Load_AUDIO_FILE but has no start address or length.
        /// </summary>
        public static Boolean Load_SD_AUDIO_FILE(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbDataAdapter miaCommDS;
            DataSet DS = new DataSet();
            OleDbCommand Comm;
            //Select
            try
            {
                String Query = "";
                Query = Query + "SELECT * FROM [SD_AUDIO_FILE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Comm = new OleDbCommand(Query, miaConn);

                miaCommDS = new OleDbDataAdapter(Comm);
                miaCommDS.Fill(DS);

                if (DS.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Riga in DS.Tables[0].Rows)
                    {
                        int IndexAudioFile;
                        IndexAudioFile = Convert.ToInt32(Riga["ID_SD_AUDIO_FILE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[IndexAudioFile].Label = Convert.ToString(Riga["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[IndexAudioFile].Type = Convert.ToByte(Riga["TYPE"]);
                        // As in Load_AUDIO_FILE, a DBNull BODY keeps the earlier body, and a body
                        // of one byte is turned into null on the next lines.
                        if (!Convert.IsDBNull(Riga["BODY"]))
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[IndexAudioFile].body = (Byte[])Riga["BODY"];
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[IndexAudioFile].body != null)
                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[IndexAudioFile].body.Length == 1)
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].SdAudioFile[IndexAudioFile].body = null;
                    }

                }
                Comm = null;
                miaCommDS = null;
                Comm = null;
                DS = null;
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion //SD_AUDIO_FILE

        #region AUDIO_ZONE

        /// <summary>
        /// Loads the audio zones of a node. Each row fills AudioZone at the index given by
        /// ID_AUDIO_ZONE, with a label and four scenarios. Each scenario has three message pairs
        /// (evacuation, alert, staff alert), and each pair holds a panel and a message byte.
        /// </summary>
        public static Boolean Load_AUDIO_ZONE(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbDataAdapter miaCommDS;
            DataSet DS = new DataSet();
            OleDbCommand Comm;
            //Select
            try
            {
                String Query = "";
                Query = Query + "SELECT * FROM [AUDIO_ZONE] WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                Comm = new OleDbCommand(Query, miaConn);

                miaCommDS = new OleDbDataAdapter(Comm);
                miaCommDS.Fill(DS);

                if (DS.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Riga in DS.Tables[0].Rows)
                    {
                        int IndexAudioZone;
                        IndexAudioZone = Convert.ToInt32(Riga["ID_AUDIO_ZONE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].Label = Convert.ToString(Riga["LABEL"]);
                        //SCENARIO1
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[0].EvacuationMessages.Panel = Convert.ToByte(Riga["AS1_E_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[0].EvacuationMessages.Message = Convert.ToByte(Riga["AS1_E_MSG"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[0].AlertMessages.Panel = Convert.ToByte(Riga["AS1_A_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[0].AlertMessages.Message = Convert.ToByte(Riga["AS1_A_MSG"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[0].StaffAlertMessages.Panel = Convert.ToByte(Riga["AS1_S_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[0].StaffAlertMessages.Message = Convert.ToByte(Riga["AS1_S_MSG"]);

                        //SCENARIO2
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[1].EvacuationMessages.Panel = Convert.ToByte(Riga["AS2_E_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[1].EvacuationMessages.Message = Convert.ToByte(Riga["AS2_E_MSG"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[1].AlertMessages.Panel = Convert.ToByte(Riga["AS2_A_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[1].AlertMessages.Message = Convert.ToByte(Riga["AS2_A_MSG"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[1].StaffAlertMessages.Panel = Convert.ToByte(Riga["AS2_S_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[1].StaffAlertMessages.Message = Convert.ToByte(Riga["AS2_S_MSG"]);

                        //SCENARIO3
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[2].EvacuationMessages.Panel = Convert.ToByte(Riga["AS3_E_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[2].EvacuationMessages.Message = Convert.ToByte(Riga["AS3_E_MSG"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[2].AlertMessages.Panel = Convert.ToByte(Riga["AS3_A_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[2].AlertMessages.Message = Convert.ToByte(Riga["AS3_A_MSG"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[2].StaffAlertMessages.Panel = Convert.ToByte(Riga["AS3_S_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[2].StaffAlertMessages.Message = Convert.ToByte(Riga["AS3_S_MSG"]);

                        //SCENARIO4
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[3].EvacuationMessages.Panel = Convert.ToByte(Riga["AS4_E_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[3].EvacuationMessages.Message = Convert.ToByte(Riga["AS4_E_MSG"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[3].AlertMessages.Panel = Convert.ToByte(Riga["AS4_A_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[3].AlertMessages.Message = Convert.ToByte(Riga["AS4_A_MSG"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[3].StaffAlertMessages.Panel = Convert.ToByte(Riga["AS4_S_PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].AudioZone[IndexAudioZone].AudioZoneScenario[3].StaffAlertMessages.Message = Convert.ToByte(Riga["AS4_S_MSG"]);
                    }

                }
                Comm = null;
                miaCommDS = null;
                Comm = null;
                DS = null;
                // Zones with no row keep their earlier contents. An empty result returns true
                // without changing anything.
                return true;
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
                return false;
            }
        }
        #endregion //AUDIO_ZONE
    }
}
