/*
 * Brings the schema behind an OLE DB connection forward from an older version label by running a
 * fixed chain of migration steps. UpdateDatabase reads the stored label through DatabaseVersion
 * and compares it with the label the caller passes. When they differ, it enters the chain at the
 * case matching the stored label. It then runs every later step in ascending order and calls
 * Aggiorna_Versione_DB with each intermediate label after its group of steps, so the stored label
 * moves forward one stage at a time. The steps share nothing but the connection passed to each of
 * them, and the method keeps no state of its own between calls.
 */
using System.Data.OleDb;

namespace PanelAnchise
{
    internal partial class Database
    {
        /// <summary>
        /// Nothing here opens, closes or disposes miaConn, so whatever state it is in when passed
        /// is the state DatabaseVersion and every step see. currentver is used only in the
        /// inequality test below; the label every chain ends on is the literal "1.24", not
        /// currentver. No exception is caught here, so an exception from DatabaseVersion or from
        /// any step goes to the caller, and the remaining calls of that case do not run. Nothing is
        /// returned; a caller learns the outcome only by reading the label again.
        /// </summary>
        public static void UpdateDatabase(string currentver, OleDbConnection miaConn)
        {
            string versione_db = "0";

            // The returned label alone decides which case runs, and a switch on a string needs an
            // exact, case-sensitive match with a case label. For example, "1.07" selects its case,
            // while "1.7", "1,07" or "1.07 " with a trailing space match no case, reach default
            // and leave the schema unchanged. A null result would also skip every case, because no
            // case label is null.
            versione_db = DatabaseVersion(miaConn);

            // C# string inequality is ordinal and case-sensitive. If the stored label already
            // equals currentver, the switch is skipped and no step runs. If currentver is a label
            // other than "1.24", a database already at "1.24" still fails this test, but no case
            // handles "1.24", so it reaches default and nothing runs. In the same situation, a
            // database at an older listed label is still carried all the way to "1.24".
            if(versione_db != currentver)
            {//deve aggiornare
                // C# forbids falling from one non-empty case into the next, so each case repeats
                // the whole tail of the chain from its own entry point to the "1.24" stamp and
                // ends with break. To add a version, append the new steps and the new stamp to the
                // end of every case, then add a case for the current newest label, "1.24". A case
                // left without the new tail would leave databases that enter through it one stage
                // short. A case left out entirely would send that label to default.
                switch (versione_db)
                {
                    // Oldest label handled. This is the only case that calls
                    // CreateTable_MODBUSADD, because the "1.01" and "1.02" cases enter the same
                    // list further down. No stamp for "1.01" or "1.02" is ever written: the first
                    // Aggiorna_Versione_DB call here passes "1.03", so the five calls before it
                    // form one stage. In all, this case makes 75 step calls and 22 stamp calls,
                    // from "1.03" through "1.24".
                    case "1.00":
                        // Runs before the calls this case shares with the "1.01" case. A database
                        // stored as "1.01" or any later label never reaches this call.
                        CreateTable_MODBUSADD(miaConn);
                        // Start of the calls shared with the "1.01" case, which opens with this
                        // same call. The "1.02" case starts one call later, at UpdateGROUP.
                        UpdateVERIFICATIONCHECKTIME(miaConn);
                        UpdateGROUP(miaConn);
                        UpdatePANELPRG(miaConn);
                        UpdateCOMMONLINE(miaConn);
                        // First label recorded on this path. If any of the five calls above
                        // throws, this call is not reached and the stored label stays "1.00", so
                        // the next run repeats all five, including the ones that had already
                        // finished. The same holds for every stage below: a step may run again on
                        // a database it has already changed when a later step in its stage fails.
                        Aggiorna_Versione_DB(miaConn, "1.03");
                        // Opens the four-call stage that ends in "1.04". The "1.03" case enters
                        // here and runs the same four calls in the same order before its first
                        // stamp.
                        UpdateDEVICE(miaConn);
                        CreateTable_MIMIMC(miaConn);
                        CreateTable_MIMIMC_IN(miaConn);
                        CreateTable_MIMIMC_OUT(miaConn);
                        // Each stamp comes after the last step of its stage and before the first
                        // step of the next one. That way, the label recorded last always names the
                        // latest stage whose calls all returned. Example: if
                        // CreateTable_LANMAP_OBJECT throws during the next stage, the stored label
                        // stays "1.04", and the next run enters at case "1.04" and runs
                        // CreateTable_LANMAP again first.
                        Aggiorna_Versione_DB(miaConn, "1.04");
                        // Five-call stage ending in "1.05": three CreateTable_LANMAP calls, then
                        // UpdateLAN_DNS, then UpdateHORNET_SERILANUMBER. The "1.03" case runs
                        // those last two in the opposite order. The "1.04" case and this case use
                        // the order shown here.
                        CreateTable_LANMAP(miaConn);
                        CreateTable_LANMAP_OBJECT(miaConn);
                        CreateTable_LANMAP_IMAGE(miaConn);
                        UpdateLAN_DNS(miaConn);
                        UpdateHORNET_SERILANUMBER(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.05");
                        // Seven calls that advance the label from "1.05" to "1.06". The "1.05"
                        // case enters at this call, and every case that reaches this stage runs
                        // the same seven calls in the same order.
                        CreateTable_DIALER_CONTACT(miaConn);
                        UpdateREMOTECALLACTION(miaConn);
                        UpdatePANELPRG_MODELLO(miaConn);
                        UpdateHORNET(miaConn);
                        UpdateCLUSTER(miaConn);
                        UpdateCUSTOMBITMAP(miaConn);
                        UpdateCUSTOMBUTTON(miaConn);
                        // A failure in any of the seven calls above leaves the label at "1.05", so
                        // all seven run again on the next attempt, including those that had
                        // already finished.
                        Aggiorna_Versione_DB(miaConn, "1.06");
                        // Two-call stage ending in "1.07". The "1.06" case enters at this call.
                        UpdateDIALERSMS_TESTO(miaConn);
                        UpdateEXT_MissingConfirmationTests(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.07");
                        // Single-call stage: UpdateSOLUZIONI_MANUALNETWORK alone advances the
                        // label from "1.07" to "1.08". The "1.07" case enters here, so a database
                        // at "1.07" runs one call before its first stamp.
                        UpdateSOLUZIONI_MANUALNETWORK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.08");
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        // Second of eight calls in the stage ending in "1.09", after
                        // Update_ADDRESSBOOK, where the "1.08" case enters.
                        // CreateTable_DIALER_CONTACT belongs to the stage ending in "1.06". Stages
                        // only run in ascending order, so on any path that runs both calls, that
                        // one has already run before this one.
                        Update_DIALER_CONTACT(miaConn);
                        // The eight calls between the "1.08" and "1.09" stamps form one of the two
                        // largest stages in the chain. A failure near its end repeats up to seven
                        // earlier calls on the next run.
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        // Reached only after all eight calls of the stage have returned. Databases
                        // stored as "1.09" enter at UpdateHORNET_BITRATE, the call after this
                        // stamp.
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        // Second call of the four-call stage ending in "1.10".
                        // UpdateHORNET_BITRATE, just above, is where the "1.09" case begins.
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        // Ends the four-call stage. A failure in UpdateCLOUD_BackupPorts leaves
                        // the label at "1.09", and the next run repeats UpdateHORNET_BITRATE,
                        // UpdateLAN_Period and UpdateCCCOMMODULEPRG_Port first.
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        // Middle call of the three-call stage ending in "1.11". The "1.10" case
                        // enters one call earlier, at UpdateEXTINGUISHMODULE.
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        // Two single-call stages follow each other here: UpdateLOOPMODULE leads to
                        // "1.12", and UpdateCOMMONLINE_AlertToSupervise leads to "1.13". Each has
                        // its own stamp, so if the second call fails, the database stays at "1.12"
                        // and UpdateLOOPMODULE does not run again.
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        // After this stamp, a database at "1.13" enters at
                        // UpdateCCCOMMODULEPRG_SupervisionType, the first call of the next stage.
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        // Second of three calls in the stage ending in "1.14". It follows
                        // UpdateCCCOMMODULEPRG_SupervisionType and comes before
                        // UpdateLANMAP_OBJECT_LINKMAP in every case that runs this stage.
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        // Stamp that the "1.14" case starts after. That case opens at
                        // UpdaateIAS_DB, whose name is used here exactly as it is spelled in the
                        // call.
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        // Second call of the two-call stage ending in "1.15". UpdaateIAS_DB, just
                        // above, runs first.
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        // CreateTable_MODBUSADD_IAS alone forms the stage ending in "1.16". It is
                        // a different call from CreateTable_MODBUSADD, which only the "1.00" case
                        // makes. The "1.15" case enters at this call.
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        // Update_INDEXCANALENODOIAS alone forms the stage ending in "1.17". The
                        // "1.16" case enters here, so a database at "1.16" runs this one call
                        // before its first stamp.
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        // Example of a failure here: if UpdateEXTINGUISHMODULE_ZONAMASK, the ninth
                        // call, throws, the label stays "1.18". The next run then repeats
                        // CreateTable_EXPANSIONPRG, CreateTable_TERMINALICFG, CreateTable_NEWIOPRG
                        // and the five updates before reaching that call again.
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        // Two single-call stages in a row: Update_SOLUZIONI_NOME_FILE leads to
                        // "1.21", and Update_IFAMEVAC_ADDRESSLIST leads to "1.22". The "1.20" and
                        // "1.21" cases enter at these two calls, in that order.
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        // Stamp just before the final stage. The "1.23" case enters right after
                        // it, at Update_MYGROUPLIST_ITEM_INDICE.
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        // Last stamp of every case. "1.24" is passed here even when currentver is
                        // another label, so the next call compares "1.24" with currentver. A
                        // database left at "1.24" then matches no case.
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        // Ends the longest case. It is needed because C# forbids control running
                        // past the last statement of a case into the next label.
                        break;
                    // Same chain as the "1.00" case without CreateTable_MODBUSADD: four calls and
                    // then the "1.03" stamp, 74 step calls and 22 stamps in all. No stamp for
                    // "1.02" is written on this path either.
                    case "1.01":
                        UpdateVERIFICATIONCHECKTIME(miaConn);
                        UpdateGROUP(miaConn);
                        UpdatePANELPRG(miaConn);
                        UpdateCOMMONLINE(miaConn);
                        // Same as in the "1.00" case, a failure in the four calls above leaves the
                        // label at "1.01", and all four run again on the next call.
                        Aggiorna_Versione_DB(miaConn, "1.03");
                        // From here to the break, this case matches the "1.00" case call for call.
                        UpdateDEVICE(miaConn);
                        CreateTable_MIMIMC(miaConn);
                        CreateTable_MIMIMC_IN(miaConn);
                        CreateTable_MIMIMC_OUT(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.04");
                        CreateTable_LANMAP(miaConn);
                        CreateTable_LANMAP_OBJECT(miaConn);
                        CreateTable_LANMAP_IMAGE(miaConn);
                        UpdateLAN_DNS(miaConn);
                        UpdateHORNET_SERILANUMBER(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.05");
                        CreateTable_DIALER_CONTACT(miaConn);
                        UpdateREMOTECALLACTION(miaConn);
                        UpdatePANELPRG_MODELLO(miaConn);
                        UpdateHORNET(miaConn);
                        UpdateCLUSTER(miaConn);
                        UpdateCUSTOMBITMAP(miaConn);
                        UpdateCUSTOMBUTTON(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.06");
                        UpdateDIALERSMS_TESTO(miaConn);
                        UpdateEXT_MissingConfirmationTests(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.07");
                        UpdateSOLUZIONI_MANUALNETWORK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.08");
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        Update_DIALER_CONTACT(miaConn);
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Enters one call later than the "1.01" case: three calls, then the "1.03"
                    // stamp, 73 step calls and 22 stamps in all. A database at "1.02" never runs
                    // UpdateVERIFICATIONCHECKTIME or CreateTable_MODBUSADD.
                    case "1.02":
                        UpdateGROUP(miaConn);
                        UpdatePANELPRG(miaConn);
                        UpdateCOMMONLINE(miaConn);
                        // First stamp on this path. After it, the rest of the case is the same
                        // sequence that the "1.03" case runs from its start.
                        Aggiorna_Versione_DB(miaConn, "1.03");
                        UpdateDEVICE(miaConn);
                        CreateTable_MIMIMC(miaConn);
                        CreateTable_MIMIMC_IN(miaConn);
                        CreateTable_MIMIMC_OUT(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.04");
                        CreateTable_LANMAP(miaConn);
                        CreateTable_LANMAP_OBJECT(miaConn);
                        CreateTable_LANMAP_IMAGE(miaConn);
                        UpdateLAN_DNS(miaConn);
                        UpdateHORNET_SERILANUMBER(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.05");
                        CreateTable_DIALER_CONTACT(miaConn);
                        UpdateREMOTECALLACTION(miaConn);
                        UpdatePANELPRG_MODELLO(miaConn);
                        UpdateHORNET(miaConn);
                        UpdateCLUSTER(miaConn);
                        UpdateCUSTOMBITMAP(miaConn);
                        UpdateCUSTOMBUTTON(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.06");
                        UpdateDIALERSMS_TESTO(miaConn);
                        UpdateEXT_MissingConfirmationTests(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.07");
                        UpdateSOLUZIONI_MANUALNETWORK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.08");
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        Update_DIALER_CONTACT(miaConn);
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // A database recorded at "1.03" skips the first stage entirely and makes 70
                    // step calls and 21 stamp calls, from "1.04" to "1.24".
                    case "1.03":
                        UpdateDEVICE(miaConn);
                        CreateTable_MIMIMC(miaConn);
                        CreateTable_MIMIMC_IN(miaConn);
                        CreateTable_MIMIMC_OUT(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.04");
                        CreateTable_LANMAP(miaConn);
                        CreateTable_LANMAP_OBJECT(miaConn);
                        CreateTable_LANMAP_IMAGE(miaConn);
                        // In this case UpdateHORNET_SERILANUMBER runs before UpdateLAN_DNS, the
                        // opposite of the "1.00" through "1.02" and "1.04" cases. Both calls still
                        // finish before the "1.05" stamp, so either order leaves the same stamp
                        // once both return.
                        UpdateHORNET_SERILANUMBER(miaConn);
                        UpdateLAN_DNS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.05");
                        CreateTable_DIALER_CONTACT(miaConn);
                        UpdateREMOTECALLACTION(miaConn);
                        UpdatePANELPRG_MODELLO(miaConn);
                        UpdateHORNET(miaConn);
                        UpdateCLUSTER(miaConn);
                        UpdateCUSTOMBITMAP(miaConn);
                        UpdateCUSTOMBUTTON(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.06");
                        UpdateDIALERSMS_TESTO(miaConn);
                        UpdateEXT_MissingConfirmationTests(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.07");
                        UpdateSOLUZIONI_MANUALNETWORK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.08");
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        Update_DIALER_CONTACT(miaConn);
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the stage ending in "1.05": 66 step calls and 20 stamp calls. Here
                    // UpdateLAN_DNS runs before UpdateHORNET_SERILANUMBER.
                    case "1.04":
                        CreateTable_LANMAP(miaConn);
                        CreateTable_LANMAP_OBJECT(miaConn);
                        CreateTable_LANMAP_IMAGE(miaConn);
                        UpdateLAN_DNS(miaConn);
                        UpdateHORNET_SERILANUMBER(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.05");
                        CreateTable_DIALER_CONTACT(miaConn);
                        UpdateREMOTECALLACTION(miaConn);
                        UpdatePANELPRG_MODELLO(miaConn);
                        UpdateHORNET(miaConn);
                        UpdateCLUSTER(miaConn);
                        UpdateCUSTOMBITMAP(miaConn);
                        UpdateCUSTOMBUTTON(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.06");
                        UpdateDIALERSMS_TESTO(miaConn);
                        UpdateEXT_MissingConfirmationTests(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.07");
                        UpdateSOLUZIONI_MANUALNETWORK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.08");
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        Update_DIALER_CONTACT(miaConn);
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the seven-call stage ending in "1.06": 61 step calls and 19 stamps
                    // to reach "1.24".
                    case "1.05":
                        CreateTable_DIALER_CONTACT(miaConn);
                        UpdateREMOTECALLACTION(miaConn);
                        UpdatePANELPRG_MODELLO(miaConn);
                        UpdateHORNET(miaConn);
                        UpdateCLUSTER(miaConn);
                        UpdateCUSTOMBITMAP(miaConn);
                        UpdateCUSTOMBUTTON(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.06");
                        UpdateDIALERSMS_TESTO(miaConn);
                        UpdateEXT_MissingConfirmationTests(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.07");
                        UpdateSOLUZIONI_MANUALNETWORK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.08");
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        Update_DIALER_CONTACT(miaConn);
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the two-call stage ending in "1.07": 54 step calls and 18 stamps.
                    case "1.06":
                        UpdateDIALERSMS_TESTO(miaConn);
                        UpdateEXT_MissingConfirmationTests(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.07");
                        UpdateSOLUZIONI_MANUALNETWORK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.08");
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        Update_DIALER_CONTACT(miaConn);
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the single-call stage ending in "1.08": 52 step calls and 17
                    // stamps.
                    case "1.07":
                        UpdateSOLUZIONI_MANUALNETWORK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.08");
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        Update_DIALER_CONTACT(miaConn);
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the eight-call stage ending in "1.09": 51 step calls and 16 stamps.
                    // The comment line above the first call is the only thing between the label
                    // and Update_ADDRESSBOOK.
                    case "1.08":
                        //versione 4.1.6.0 CCOM parte 1
                        Update_ADDRESSBOOK(miaConn);
                        Update_DIALER_CONTACT(miaConn);
                        CreateTable_CLOUD(miaConn);
                        UpdateZONE(miaConn);
                        UpdatePANELPRG_MYDNS(miaConn);
                        CreateTable_CCOMModulePrg(miaConn);
                        CreateTable_CCOMLocalPrg(miaConn);
                        CreateTable_SMART485IN(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.09");
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the four-call stage ending in "1.10": 43 step calls and 15 stamps.
                    case "1.09":
                        //versione 4.1.6.0 CCOM parte 2
                        UpdateHORNET_BITRATE(miaConn);
                        UpdateLAN_Period(miaConn);
                        UpdateCCCOMMODULEPRG_Port(miaConn);
                        UpdateCLOUD_BackupPorts(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.10");
                        //versione compatibilità ECSys
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the three-call stage ending in "1.11": 39 step calls
                    // (3+1+1+3+2+1+1+3+9+2+1+1+6+5) and 14 stamps, from "1.11" to "1.24".
                    case "1.10":
                        UpdateEXTINGUISHMODULE(miaConn);
                        UpdatePANELPRG_AFTERRESETTIME(miaConn);
                        UpdateCCCOMMODULEPRG_IP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.11");
                        //versione compatibilità ECSys
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at UpdateLOOPMODULE: 36 step calls and 13 stamps.
                    case "1.11":
                        UpdateLOOPMODULE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.12");
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the single-call stage ending in "1.13": 35 step calls and 12
                    // stamps.
                    case "1.12":
                        UpdateCOMMONLINE_AlertToSupervise(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.13");
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the three-call stage ending in "1.14": 34 step calls and 11 stamps.
                    case "1.13":
                        //release 5.2.0.0
                        UpdateCCCOMMODULEPRG_SupervisionType(miaConn);
                        UpdateLAN_SupervisionType(miaConn);
                        UpdateLANMAP_OBJECT_LINKMAP(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.14");
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the two-call stage ending in "1.15": 31 step calls and 10 stamps.
                    case "1.14":
                        //release 6.0.0.0
                        UpdaateIAS_DB(miaConn);
                        UpdateDIALER_RitardoGuastoGSM(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.15");
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at CreateTable_MODBUSADD_IAS: 29 step calls and 9 stamps.
                    case "1.15":
                        CreateTable_MODBUSADD_IAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.16");
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at Update_INDEXCANALENODOIAS: 28 step calls and 8 stamps.
                    case "1.16":
                        Update_INDEXCANALENODOIAS(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.17");
                        //versioni compatibilità ECSys
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the three-call stage ending in "1.18": 27 step calls and 7 stamps.
                    case "1.17":
                        UpdatePANELPRG_MINIMLEVEL(miaConn);
                        UpdateIFAMEVAC_PredefEq(miaConn);
                        UpdateGROUP_EvacScenario_LogicMode(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.18");
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the nine-call stage ending in "1.19": 24 step calls and 6 stamps.
                    // More than a third of those calls fall under that one first stamp.
                    case "1.18":
                        //versioni compatibilità ECSys
                        CreateTable_EXPANSIONPRG(miaConn);
                        CreateTable_TERMINALICFG(miaConn);
                        CreateTable_NEWIOPRG(miaConn);
                        UpdatePANELPRG_RearmEventManaged(miaConn);
                        UpdateGROUP_DoorHolder(miaConn);
                        UpdateCCCOMMODULEPRG_AppendPointAddress(miaConn);
                        UpdateLAN_AppendPointAddress(miaConn);
                        UpdateLANMAP_OBJECT_TYPEPANEL(miaConn);
                        UpdateEXTINGUISHMODULE_ZONAMASK(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.19");
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the two-call stage ending in "1.20": 15 step calls and 5 stamps.
                    case "1.19":
                        //versioni compatibilità ECSys
                        UpdateDIALERDIALER_CONTACT_NUMERO(miaConn);
                        UpdatePANELPRG_MINLEVELTOMANAGE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.20");
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Worked path for a database at "1.20" with currentver "1.24": the labels
                    // differ, so this case runs. It calls Update_SOLUZIONI_NOME_FILE, stamps
                    // "1.21", calls Update_IFAMEVAC_ADDRESSLIST, stamps "1.22", makes six calls
                    // and stamps "1.23", then makes five calls and stamps "1.24". That is 13 step
                    // calls and 4 stamps in all.
                    case "1.20":
                        Update_SOLUZIONI_NOME_FILE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.21");
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at Update_IFAMEVAC_ADDRESSLIST: 12 step calls and 3 stamps.
                    case "1.21":
                        Update_IFAMEVAC_ADDRESSLIST(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.22");
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                        UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_Bess(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Entry at the six-call stage ending in "1.23": 11 step calls and 2 stamps.
                    case "1.22":
                        //versioni compatibilità ECSys
                        UpdateLAN_MAC6(miaConn);
                        UpdatePANELPRG_INVESTIGATE_TIME(miaConn);
                        UpdateDIALER_CONTACT_SIA_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_MODE(miaConn);
                        UpdatePSUMODULE_INVESTIGATE_TIME(miaConn);
                         UpdateLAN_SIA_TYPE(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.23");
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        // In this case CreateTable_Bess runs before UpdateDIALER_VERSION, the
                        // reverse of the cases for "1.00" through "1.21". Both calls finish before
                        // the "1.24" stamp either way.
                        CreateTable_Bess(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Newest entry point: 5 step calls and one stamp move a database from "1.23"
                    // to "1.24".
                    case "1.23":
                        //versioni compatibilità ECSys
                        Update_MYGROUPLIST_ITEM_INDICE(miaConn);
                        Update_MYGROUPLIST_ITEM_IAS_INDICE(miaConn);
                        // Same order as in the "1.22" case: CreateTable_Bess first, then
                        // UpdateDIALER_VERSION, then CreateTable_OntruimingAlarmPrg.
                        CreateTable_Bess(miaConn);
                        UpdateDIALER_VERSION(miaConn);
                        CreateTable_OntruimingAlarmPrg(miaConn);
                        // If any of the five calls above throws, the label stays "1.23", and all
                        // five run again on the next call.
                        Aggiorna_Versione_DB(miaConn, "1.24");
                        break;
                    // Reached for "1.24" when currentver differs, and for any label with no case,
                    // such as a future label or a malformed one. No step or stamp runs, and the
                    // method returns without signalling anything to the caller.
                    default:
                        break;
                }
            }

            
        }
    }
}
