/*
 * Copies settings between configuration records and fills the WinForms combo boxes of the
 * common-line editor. Two copy helpers move selected fields from a source loop-device or
 * common-line record into a destination passed by ref. Most combo fillers build a one-table
 * DataSet with two string columns, "Indice" and "Descrizione", add fixed or generated rows, then
 * bind it so the box shows the description and SelectedValue yields the index text. Fillers that
 * read panel data index _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], so _A must point at a valid
 * cluster and node before any of them runs. All visible labels come from
 * StringheFunct.CercaStringa over _DatiGlobali.StringheGlobali, except item labels held in the
 * node data.
 */
#region Using directives

using NLog;
using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        #region Riempe loop device
        /// <summary>
        /// Copies the LED and remote options, the timer index and the smoke, heat and mode values
        /// of both sensitivity sets from LoopDevPartenza into LoopDevArrivo. Writes go through the
        /// ref parameter, so the caller's variable receives them. Other fields of the destination
        /// are left as they were.
        /// </summary>
        private void RiempiDevice(ref AnchiseGeneral.T_LoopDevPrg LoopDevArrivo, AnchiseGeneral.T_LoopDevPrg LoopDevPartenza)
        {
            // Any exception is swallowed, so a failure partway leaves the fields before it copied
            // and the rest unchanged, with nothing reported to the caller.
            try
            {
                LoopDevArrivo.Options.LedBlink = LoopDevPartenza.Options.LedBlink;
                LoopDevArrivo.Options.NoIncRemoteNum = LoopDevPartenza.Options.NoIncRemoteNum;
                LoopDevArrivo.Options.RemoteBlink = LoopDevPartenza.Options.RemoteBlink;
                LoopDevArrivo.Options.LedAutoDrived = LoopDevPartenza.Options.LedAutoDrived;
                LoopDevArrivo.Options.RepeatitionOutput = LoopDevPartenza.Options.RepeatitionOutput;
                LoopDevArrivo.Options.FollowGuarded = LoopDevPartenza.Options.FollowGuarded;
                LoopDevArrivo.Options.FollowTimer = LoopDevPartenza.Options.FollowTimer;
                // The timer index travels with the FollowTimer option above, so a device set to
                // follow a timer keeps pointing at the same timer slot as the source.
                LoopDevArrivo.TimerIdx = LoopDevPartenza.TimerIdx;
                // Main and second sensitivity are copied field by field through their ByBit views,
                // so only the smoke, mode and heat parts move, not the whole sensitivity value.
                LoopDevArrivo.MainSensitivity.MainSensitivityByBit.SmokeSensitivity = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.SmokeSensitivity;
                LoopDevArrivo.SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity;
                LoopDevArrivo.MainSensitivity.MainSensitivityByBit.Mode = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.Mode;
                LoopDevArrivo.SecondSensitivity.SecondSensitivityByBit.Mode = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.Mode;
                LoopDevArrivo.MainSensitivity.MainSensitivityByBit.HeatSensitivity = LoopDevPartenza.MainSensitivity.MainSensitivityByBit.HeatSensitivity;
                LoopDevArrivo.SecondSensitivity.SecondSensitivityByBit.HeatSensitivity = LoopDevPartenza.SecondSensitivity.SecondSensitivityByBit.HeatSensitivity;
            }
            catch (Exception) { }

        }
        #endregion

        //riempi commonline
        #region Riempe commonline
        private void RiempiCommonLine(ref AnchiseGeneral.T_CommonLinePrg myComArrivo, AnchiseGeneral.T_CommonLinePrg myComPartenza)
        {
            // Same pattern as RiempiDevice: field-by-field copy from myComPartenza into the ref
            // destination, with any exception swallowed and the copy possibly left partial.
            try
            {
                // Mode, zone and the on and off action indexes decide what drives the line, so
                // these are copied first.
                myComArrivo.Mode = myComPartenza.Mode;
                myComArrivo.Zona = myComPartenza.Zona;
                myComArrivo.OnActionID = myComPartenza.OnActionID;
                myComArrivo.OffActionID = myComPartenza.OffActionID;
                // Only the four signal selections reached through OutputSignals.ByBit are copied,
                // not the whole Output structure.
                myComArrivo.Output.OutputSignals.ByBit.SigForStdby = myComPartenza.Output.OutputSignals.ByBit.SigForStdby;
                myComArrivo.Output.OutputSignals.ByBit.SigForEW = myComPartenza.Output.OutputSignals.ByBit.SigForEW;
                myComArrivo.Output.OutputSignals.ByBit.SigForPreal = myComPartenza.Output.OutputSignals.ByBit.SigForPreal;
                myComArrivo.Output.OutputSignals.ByBit.SigForAll = myComPartenza.Output.OutputSignals.ByBit.SigForAll;
                myComArrivo.OutputType = myComPartenza.OutputType;
                // Each behaviour flag is copied on its own, so flags not named here keep the
                // destination's values.
                myComArrivo.Flags.PreactiveMode = myComPartenza.Flags.PreactiveMode;
                myComArrivo.Flags.OutDisableMode = myComPartenza.Flags.OutDisableMode;
                myComArrivo.Flags.Unlatching = myComPartenza.Flags.Unlatching;
                myComArrivo.Flags.EvaluateAlert = myComPartenza.Flags.EvaluateAlert;
                myComArrivo.Flags.UndisabledByZone = myComPartenza.Flags.UndisabledByZone;
                myComArrivo.Flags.MoreInfo = myComPartenza.Flags.MoreInfo;
                myComArrivo.Flags.Tacitabile = myComPartenza.Flags.Tacitabile;
                myComArrivo.Flags.LogOutActivation = myComPartenza.Flags.LogOutActivation;
                myComArrivo.Flags.PostResetFiltered = myComPartenza.Flags.PostResetFiltered;
                myComArrivo.Flags.Filtered = myComPartenza.Flags.Filtered;
                myComArrivo.Flags.UseVerify = myComPartenza.Flags.UseVerify;
                myComArrivo.Flags.NoSupervision = myComPartenza.Flags.NoSupervision;
                myComArrivo.Flags.OutIgnoreReset = myComPartenza.Flags.OutIgnoreReset;
                myComArrivo.Flags.Inverted = myComPartenza.Flags.Inverted;
                myComArrivo.Flags.OutNoSupervision = myComPartenza.Flags.OutNoSupervision;
                // Timing and sensitivity values are copied as they stand, with no range check
                // here.
                myComArrivo.EWSensitivity = myComPartenza.EWSensitivity;
                myComArrivo.EW2Sensitivity = myComPartenza.EW2Sensitivity;
                myComArrivo.Endurance = myComPartenza.Endurance;
                myComArrivo.Delay = myComPartenza.Delay;
                myComArrivo.FilterTime = myComPartenza.FilterTime;
                myComArrivo.Verification_OFF_Time = myComPartenza.Verification_OFF_Time;
                myComArrivo.Verification_Check_time = myComPartenza.Verification_Check_time;

            }
            catch (Exception) { }
        }
        #endregion

        #region Riempi ComboAzioni
        /// <summary>
        /// Fills cb with the actions of the current node, choosing the action table by the
        /// arbitration byte of the module the line belongs to. The first row is a placeholder with
        /// index "65535", followed by one row per action slot whose index is the zero-based slot
        /// number.
        /// </summary>
        private void RiempiAzione(ref System.Windows.Forms.ComboBox cb)
        {
            // A fresh DataSet per call means rebinding replaces the whole list, not appending to
            // the old one.
            DataSet ds = new DataSet();
            ds.Tables.Add();
            // Both columns are typed as string, so integer keys added later, such as k or j, are
            // stored as text and SelectedValue comes back as a string like "7".
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);
            // Row values are built in a two-slot object array: slot 0 is the Indice key, slot 1
            // the Descrizione text.
            object[] rigaRemote = new object[2];
            rigaRemote = new object[2];
            // 65535 sits outside any action slot number used below, so it marks "nothing
            // selected".
            rigaRemote[0] = "65535";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Comments, _DatiGlobali.StringheGlobali, 122, true); //Selezionare
            ds.Tables[0].Rows.Add(rigaRemote);
            // lpa stays 0 when _tipoCline is not 0 to 4, which sends control to the 100-slot
            // action list below.
            byte lpa = 0;
            // _tipoCline picks which module array of the node holds the line's module, and _A[3]
            // indexes into it; for example 1 reads NacsModule[_A[3]].Arbitraggio.
            switch (_tipoCline)
            {
                // Loop modules, NAC modules, relay modules and 16-way IO modules are cases 0 to 3.
                case 0:
                    lpa = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].Arbitraggio;
                    break;
                case 1:
                    lpa = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio;
                    break;
                case 2:
                    lpa = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Arbitraggio;
                    break;
                case 3:
                    lpa = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio;
                    break;
                // Both branches read PSUModule, so for case 4 the dock panel's Tag only has to be
                // non-null for ToString to be called.
                case 4:
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu")
                        lpa = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                    else
                        lpa = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                    break;
            }
            // An arbitration byte of 0 selects the 100-entry ActionList table; any other value
            // selects the 1000-entry ActionIAS table.
            if (lpa == 0)
            {
                // One row per slot of ActionOfAction[0], keys 0 to 99.
                for (int k = 0; k < 100; k++)
                {
                    rigaRemote = new object[2];
                    rigaRemote[0] = k;
                    // A What byte of 255 marks a slot with no element, and its row text starts
                    // with the looked-up string and a space before the label.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[k].ActionElement.What == 255)
                    {
                        rigaRemote[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " "; //NO LABEL
                    }
                    // rigaRemote[1] is null unless the branch above ran, and string concatenation
                    // treats null as empty; so slot 4 with label "Pump" and What not 255 shows
                    // "Pump (5)", the number being the slot plus one.
                    rigaRemote[1] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[k].Label + " (" + Convert.ToString(k + 1) + ")";
                    ds.Tables[0].Rows.Add(rigaRemote);
                }
            }
            else
            {
                // Same row building as above, over keys 0 to 999 of the node's ActionIAS array.
                for (int j = 0; j < 1000; j++)
                {
                    rigaRemote = new object[2];
                    rigaRemote[0] = j;
                    // As above, What equal to 255 prefixes the looked-up string to the label.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[j].ActionElement.What == 255)
                    {
                        rigaRemote[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " "; //NO LABEL
                    }
                    // Display numbering is one-based: slot j=999 shows "(1000)".
                    rigaRemote[1] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[j].Label + " (" + Convert.ToString(j + 1) + ")";
                    ds.Tables[0].Rows.Add(rigaRemote);
                }
            }

            // Binding the table and then naming the columns makes the box show Descrizione and
            // return Indice as SelectedValue.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }
        #endregion

        #region Riempi segnali Timer
        /// <summary>
        /// Fills cb with a "none" row keyed "255" followed by the 32 timers of the current node,
        /// keyed 0 to 31 and shown by their stored label only.
        /// </summary>
        private void RiempiTimer(ref System.Windows.Forms.ComboBox cb)
        {
            // Same two-column string table as the other fillers.
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            // The first array allocation is replaced at once; only the second one is filled.
            object[] rigaRemote = new object[2];
            rigaRemote = new object[2];
            // 255 lies outside timer slots 0 to 31, so it stands for "no timer".
            rigaRemote[0] = "255";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 160, true); //Nessuno
            ds.Tables[0].Rows.Add(rigaRemote);

            // Timer rows use the raw label with no one-based number appended, unlike the action
            // and zone lists.
            for (int j = 0; j < 32; j++)
            {
                rigaRemote = new object[2];
                rigaRemote[0] = j;
                // The label is read straight from Timers[j]; a timer without a label shows as an
                // empty entry.
                rigaRemote[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[j].Label;
                ds.Tables[0].Rows.Add(rigaRemote);
            }

            // Bound the same way as the other fillers: Descrizione shown, Indice returned.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }
        #endregion

        #region comboSegnali - sounderInimPlus
        /// <summary>
        /// Fills cb with the input signals a sounder line can follow, with a long list for MoreInfo
        /// values 1, 4, 7, 10, 11 and 12 and a short list for any other value. Each row's key is
        /// the signal number j as text and its label is looked up in the Inputs string section.
        /// </summary>
        public void RiempiComboSegnaliSounderInimPlus(ref System.Windows.Forms.ComboBox cb, byte MoreInfo)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            // MoreInfo is matched only against the listed values; every other byte, including 0,
            // takes the default branch.
            switch (MoreInfo)
            {
                // These six MoreInfo values get signal numbers 0-14, 17-34, 37-52, 58-73, 79-108
                // and 120-127, which is 103 rows; the numbers between those ranges are left out.
                case 1:
                case 4:
                case 7:
                case 10:
                case 11:
                case 12:
                    {
                        // Signals 0 to 14; the label id is 100 + j, so j=3 reads Inputs string
                        // 103.
                        for (int j = 0; j < 15; j++)
                        {
                            object[] rigaRemote = new object[2];
                            rigaRemote = new object[2];
                            rigaRemote[0] = j.ToString();
                            // The label id is derived from the signal number rather than stored,
                            // so the Inputs section must hold an entry at 100 + j for each listed
                            // signal.
                            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (100 + j), true);
                            if (j > 99) rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (400 + j), true);
                            ds.Tables[0].Rows.Add(rigaRemote);
                        }
                        // Signals 17 to 34, with labels at ids 117 to 134.
                        for (int j = 17; j < 35; j++)
                        {
                            object[] rigaRemote = new object[2];
                            rigaRemote = new object[2];
                            rigaRemote[0] = j.ToString();
                            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (100 + j), true);
                            if (j > 99) rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (400 + j), true);
                            if (rigaRemote[1].ToString() == "")
                            {
                            }
                            ds.Tables[0].Rows.Add(rigaRemote);
                        }
                        // Signals 37 to 52, with labels at ids 137 to 152.
                        for (int j = 37; j < 53; j++)
                        {
                            object[] rigaRemote = new object[2];
                            rigaRemote = new object[2];
                            rigaRemote[0] = j.ToString();
                            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (100 + j), true);
                            if (j > 99) rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (400 + j), true);
                            if (rigaRemote[1].ToString() == "")
                            {
                            }
                            ds.Tables[0].Rows.Add(rigaRemote);
                        }
                        // Signals 58 to 73, with labels at ids 158 to 173.
                        for (int j = 58; j < 74; j++)
                        {
                            object[] rigaRemote = new object[2];
                            rigaRemote = new object[2];
                            rigaRemote[0] = j.ToString();
                            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (100 + j), true);
                            if (j > 99) rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (400 + j), true);
                            if (rigaRemote[1].ToString() == "")
                            {
                            }
                            ds.Tables[0].Rows.Add(rigaRemote);
                        }
                        // Signals 79 to 108; this range crosses 99, so the label rule changes
                        // inside it.
                        for (int j = 79; j < 109; j++)
                        {
                            object[] rigaRemote = new object[2];
                            rigaRemote = new object[2];
                            rigaRemote[0] = j.ToString();
                            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (100 + j), true);
                            // From j=100 on the label id switches to 500 + j: j=99 reads 199, but
                            // j=100 reads 600 and j=108 reads 608.
                            if (j > 99) rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (500 + j), true);
                            if (rigaRemote[1].ToString() == "")
                            {
                            }
                            ds.Tables[0].Rows.Add(rigaRemote);
                        }
                        //Mute, fault reset, non dis, trigger alert, force sounder off, test sounder
                        for (int j = 120; j < 128; j++)
                        {
                            // Signals 120 to 127; every j here is above 99, so the label id is 500
                            // + j, for example j=120 reads 620.
                            object[] rigaRemote = new object[2];
                            rigaRemote = new object[2];
                            rigaRemote[0] = j.ToString();
                            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (100 + j), true);
                            // This override always applies in this loop, so the 100 + j lookup
                            // just before it has no effect on the row.
                            if (j > 99) rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (500 + j), true);
                            ds.Tables[0].Rows.Add(rigaRemote);
                        }
                    }
                    break;
                // Any other MoreInfo value gets only signals 0-14 and 120-127, which is 23 rows.
                default:
                    {// Altri segnali oltre a quelli di standard

                        // Same as the first range of the long list: keys 0 to 14, labels at ids
                        // 100 to 114.
                        for (int j = 0; j < 15; j++)
                        {
                            object[] rigaRemote = new object[2];
                            rigaRemote = new object[2];
                            rigaRemote[0] = j.ToString();
                            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (100 + j), true);
                            if (j > 99) rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (400 + j), true);
                            ds.Tables[0].Rows.Add(rigaRemote);
                        }

                        //Mute, fault reset, non dis, trigger alert, force sounder off, test sounder
                        for (int j = 120; j < 128; j++)
                        {
                            // Same eight signals as in the long list, labels at ids 620 to 627.
                            object[] rigaRemote = new object[2];
                            rigaRemote = new object[2];
                            rigaRemote[0] = j.ToString();
                            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (100 + j), true);
                            if (j > 99) rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Inputs, _DatiGlobali.StringheGlobali, (500 + j), true);
                            ds.Tables[0].Rows.Add(rigaRemote);
                        }

                    }
                    break;
            }

            // Both branches fill the same table, so the binding is shared.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region Riempi segnali Sounders
        /// <summary>
        /// Fills cb with two sounder states: OFF keyed "0" and ON keyed "3". Keys 1 and 2 are not
        /// offered.
        /// </summary>
        private void RiempiComboSegnali(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            // Row for OFF, keyed "0".
            object[] rigaRemote = new object[2];
            rigaRemote = new object[2];
            rigaRemote[0] = "0";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 161, true); //OFF
            ds.Tables[0].Rows.Add(rigaRemote);

            // ON is keyed "3" rather than "1", matching the ON key used by the NAC and Apollo
            // fillers.
            rigaRemote = new object[2];
            rigaRemote[0] = "3";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 162, true); //ON
            ds.Tables[0].Rows.Add(rigaRemote);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }

        /// <summary>
        /// Fills cb with three radio sounder states: OFF keyed "0", then two outputs keyed "2" and
        /// "3" whose labels come from the ViaRadio string section.
        /// </summary>
        private void RiempiComboSegnaliVIA_RADIO_ALL(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            object[] rigaRemote = new object[2];
            rigaRemote = new object[2];
            // OFF uses the same key and set2 string as the other sounder fillers.
            rigaRemote[0] = "0";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 161, true); //OFF
            ds.Tables[0].Rows.Add(rigaRemote);

            // Key "2" takes ViaRadio string 110 and key "3" takes ViaRadio string 109, so key
            // order and string id order run opposite ways.
            rigaRemote = new object[2];
            rigaRemote[0] = "2";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.ViaRadio, _DatiGlobali.StringheGlobali, 110, true); //E-OUT
            ds.Tables[0].Rows.Add(rigaRemote);

            rigaRemote = new object[2];
            rigaRemote[0] = "3";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.ViaRadio, _DatiGlobali.StringheGlobali, 109, true); //E-OUT2
            ds.Tables[0].Rows.Add(rigaRemote);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }

        /// <summary>
        /// Fills cb with a single OFF row keyed "0", so this box offers no other state.
        /// </summary>
        private void RiempiComboSegnaliVIA_RADIO_STBY(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            object[] rigaRemote = new object[2];
            rigaRemote = new object[2];
            // OFF keyed "0" with set2 string 161, as in the other sounder lists.
            rigaRemote[0] = "0";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 161, true); //OFF
            ds.Tables[0].Rows.Add(rigaRemote);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }
        #endregion

        #region Riempi segnali Sounders
        /// <summary>
        /// Fills cb with sounder states chosen by type: 1 and 49 each get keys "0" to "3" labelled
        /// from the TipoRemota section, and any other type gets OFF "0" and ON "3".
        /// </summary>
        private void RiempiComboSegnaliApollo(ref System.Windows.Forms.ComboBox cb, byte type)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);
            // For type 1 the labels are TipoRemota strings 100 to 103, in key order.
            if (type == 1)
            {
                object[] rigaRemote = new object[2];
                rigaRemote = new object[2];
                rigaRemote[0] = "0";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.TipoRemota, _DatiGlobali.StringheGlobali, 100, true);
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "1";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.TipoRemota, _DatiGlobali.StringheGlobali, 101, true);
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "2";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.TipoRemota, _DatiGlobali.StringheGlobali, 102, true);
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "3";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.TipoRemota, _DatiGlobali.StringheGlobali, 103, true);
                ds.Tables[0].Rows.Add(rigaRemote);
            }
            else if (type == 49)
            {
                // For type 49, key "0" keeps TipoRemota string 100, while keys "1" to "3" use
                // strings 104 to 106 instead of 101 to 103.
                object[] rigaRemote = new object[2];
                rigaRemote = new object[2];
                rigaRemote[0] = "0";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.TipoRemota, _DatiGlobali.StringheGlobali, 100, true);
                ds.Tables[0].Rows.Add(rigaRemote);
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "1";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.TipoRemota, _DatiGlobali.StringheGlobali, 104, true);
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "2";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.TipoRemota, _DatiGlobali.StringheGlobali, 105, true);
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "3";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.TipoRemota, _DatiGlobali.StringheGlobali, 106, true);
                ds.Tables[0].Rows.Add(rigaRemote);

            }
            else
            {
                // Any other type value falls back to the plain OFF/ON pair of RiempiComboSegnali.
                object[] rigaRemote = new object[2];
                rigaRemote = new object[2];
                rigaRemote[0] = "0";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 161, true); //OFF
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "3";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 162, true); //ON
                ds.Tables[0].Rows.Add(rigaRemote);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion


        #region Riempi segnali Nacs
        /// <summary>
        /// Fills cb with NAC output states: OFF "0", then BLINK1 "1" and BLINK2 "2" when allowed,
        /// then ON "3". The blink rows are added for node models PRAESIDIA and PRAESIDIA-ULTRA, and
        /// for any other model only when _A[5] is not 3.
        /// </summary>
        private void RiempiComboSegnaliNac(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            object[] rigaRemote = new object[2];
            rigaRemote = new object[2];
            rigaRemote[0] = "0";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 161, true); //OFF
            ds.Tables[0].Rows.Add(rigaRemote);
            // MODELLO is compared as exact strings, so any other spelling or case falls to the
            // _A[5] test.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
            {
                rigaRemote = new object[2];
                rigaRemote[0] = "1";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 163, true); //BLINK1
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "2";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 164, true); //BLINK2
                ds.Tables[0].Rows.Add(rigaRemote);
            }
            else if (_A[5] != 3)
            {
                // Same two blink rows as the branch above; with a non-PRAESIDIA model and _A[5]
                // equal to 3 the list is just OFF and ON.
                rigaRemote = new object[2];
                rigaRemote[0] = "1";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 163, true); //BLINK1
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = "2";
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 164, true); //BLINK2
                ds.Tables[0].Rows.Add(rigaRemote);
            }

            // ON is added last in every case, so its position in the list is 2 or 4 depending on
            // the blink rows.
            rigaRemote = new object[2];
            rigaRemote[0] = "3";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 162, true); //ON
            ds.Tables[0].Rows.Add(rigaRemote);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region Riempi segnali Nacs
        /// <summary>
        /// Fills cb with a placeholder keyed 65535 and one row per audio zone of the node, keyed 0
        /// to SystemZonesNum - 1 and shown as "label (number)".
        /// </summary>
        public void RiempiComboAudioZone(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            // The placeholder key is 65535 as in the action and zone lists; it is stored as text
            // "65535" by the string column.
            object[] rigaRemote = new object[2];
            rigaRemote = new object[2];
            rigaRemote[0] = 65535;
            rigaRemote[1] = "_<SELECT>";

            // The literal text set just above is replaced by the looked-up string, so only this
            // lookup reaches the row.
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.Comments, _DatiGlobali.StringheGlobali, 120, true);
            ds.Tables[0].Rows.Add(rigaRemote);

            // The count comes from the node's SystemZonesNum, so a count of 0 leaves only the
            // placeholder, and the AudioZone array must hold at least that many entries.
            for (int j = 0; j < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum; j++)
            {
                rigaRemote = new object[2];
                rigaRemote[0] = j;
                rigaRemote[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[j].Label + " (" + Convert.ToString(j + 1) + ")";
                ds.Tables[0].Rows.Add(rigaRemote);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region Riempi zone
        /// <summary>
        /// Fills cb with a placeholder keyed "65535" and the 1000 zones of the node keyed 0 to 999,
        /// shown as "label (j+1)", and selects the placeholder.
        /// </summary>
        private void RiempiComboZona(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            object[] rigaRemote = new object[2];
            rigaRemote = new object[2];
            // 65535 marks "no zone"; real zone keys stop at 999.
            rigaRemote[0] = "65535";
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 190, true); //Selezionare
            ds.Tables[0].Rows.Add(rigaRemote);

            // The zone count is fixed at 1000 here, unlike the audio zone list, which uses the
            // node's own count.
            for (int j = 0; j < 1000; j++)
            {
                rigaRemote = new object[2];
                rigaRemote[0] = j;
                rigaRemote[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[j].Label + " (" + Convert.ToString(j + 1) + ")";
                ds.Tables[0].Rows.Add(rigaRemote);
            }


            // SelectedIndex 0 is the placeholder row, so a freshly filled box shows "no zone"
            // until a caller sets a value.
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region Riempi Type Nacs

        /// <summary>
        /// Fills cb with NAC output types chosen by node model and by _A[5]: non-PRAESIDIA models
        /// start with key 0, all get Normal 1 and Strobo 5, PRAESIDIA models add Blink1 6 and
        /// Blink2 7, and key 8 is added when isExtCompact is set and _A[5] is 3.
        /// </summary>
        private void RiempiComboTypeNac(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            // This array is shared by the first two rows; the later rows each get a fresh one.
            object[] rigaRemote = new object[2];
            // Only models other than PRAESIDIA and PRAESIDIA-ULTRA get key 0, so on those two
            // models the list starts at Normal.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
            {
                rigaRemote[0] = 0;
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.nessun, _DatiGlobali.StringheGlobali, 127, true);
                ds.Tables[0].Rows.Add(rigaRemote);
            }

            // Normal is keyed 1 and Strobo 5; keys 2 to 4 are not offered here.
            rigaRemote[0] = 1;
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 191, true); //Normal
            ds.Tables[0].Rows.Add(rigaRemote);

            rigaRemote = new object[2];
            rigaRemote[0] = 5;
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 192, true); //Strobo
            ds.Tables[0].Rows.Add(rigaRemote);
            // Keys 6 and 7 go only to PRAESIDIA and PRAESIDIA-ULTRA, the same models that get the
            // blink states in RiempiComboSegnaliNac.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
            {//Selezionabili solo dai modelli che hanno dentro i 2 nuovi blink

                rigaRemote = new object[2];
                rigaRemote[0] = 6;
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 193, true); //Blink1
                ds.Tables[0].Rows.Add(rigaRemote);

                rigaRemote = new object[2];
                rigaRemote[0] = 7;
                rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 189, true); //Blink2
                ds.Tables[0].Rows.Add(rigaRemote);

            }

            // Key 8 needs both isExtCompact and _A[5] equal to 3; its label comes from string
            // section 133.
            if ((isExtCompact) && (_A[5] == 3))
            {
                rigaRemote = new object[2];
                rigaRemote[0] = 8;
                rigaRemote[1] = StringheFunct.CercaStringa(133, _DatiGlobali.StringheGlobali, 109, true);
                ds.Tables[0].Rows.Add(rigaRemote);

            }


            // Bound like the other tables, with Descrizione shown and Indice returned.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Index 0 is key 0 on non-PRAESIDIA models and Normal (key 1) on PRAESIDIA models, so
            // the default type differs by model.
            cb.SelectedIndex = 0;
        }

        #endregion


        #region Riempi Out Disable Mode

        /// <summary>
        /// Unlike the other fillers this one adds plain strings to cb.Items with no DataSource, so
        /// the selected position 0 to 2 is the only value the box yields.
        /// </summary>
        private void RiempicmbOutDisableMode(ref System.Windows.Forms.ComboBox cb)
        {
            // Clearing first keeps repeated calls from stacking copies of the three entries.
            cb.Items.Clear();
            cb.Items.Add(StringheFunct.CercaStringa((int)StringheGlobali.ordini, _DatiGlobali.StringheGlobali, 129, true));
            cb.Items.Add(StringheFunct.CercaStringa((int)StringheGlobali.ordini, _DatiGlobali.StringheGlobali, 130, true));
            cb.Items.Add(StringheFunct.CercaStringa((int)StringheGlobali.ordini, _DatiGlobali.StringheGlobali, 131, true));
       }

        #endregion

        #region Riempi Preactive mode
        /// <summary>
        /// Fills cb with the three pre-activation modes keyed 0, 1 and 2 (input, action, input and
        /// action) and selects the first.
        /// </summary>
        private void RiempiComboPreactiveMode(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn coll = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn coldesc = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(coll);
            ds.Tables[0].Columns.Add(coldesc);

            // Keys follow the row order, so the Indice value and the list position agree here: key
            // 2 is the third row.
            object[] rigaRemote = new object[2];
            rigaRemote[0] = 0;
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 194, true); //Input
            ds.Tables[0].Rows.Add(rigaRemote);

            rigaRemote = new object[2];
            rigaRemote[0] = 1;
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 195, true); //Azione
            ds.Tables[0].Rows.Add(rigaRemote);

            rigaRemote = new object[2];
            rigaRemote[0] = 2;
            rigaRemote[1] = StringheFunct.CercaStringa((int)StringheGlobali.set2, _DatiGlobali.StringheGlobali, 196, true); //InputAndAction
            ds.Tables[0].Rows.Add(rigaRemote);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Selecting index 0 after binding makes mode 0 the default until a caller sets another
            // value.
            cb.SelectedIndex = 0;
        }
        #endregion
        
    }
}
