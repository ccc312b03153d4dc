/*
 * Builds a flat table of every labelled element in one LAN cluster (panels, boards, terminal
 * positions, timers, zones, groups, loop detectors, output lines and actions) and hands it back
 * through ds. Each present node among the first 49 gets a panel row first, then rows whose order
 * depends on its MODELLO, then common board, timer, zone, group, detector, output line and action
 * rows. Every row carries a numeric code from fixed ranges in IDTemplate. Every row also carries
 * the panel id in IDCentrale, taken once from the panel row and reused for the rest of the node.
 * Node data is read from _Ram_Globale, and fixed label texts come from StringheFunct.CercaStringa
 * over _DatiGlobali.StringheGlobali. Any exception outside the per-board detector scan ends the
 * export with no report, and ds keeps whatever it last referred to.
 */
using static PanelAnchise.Database;
using System;
using System.Data;

namespace PanelAnchise
{
    public partial class FormMain
    {



        /// <summary>
        /// Esportazione dei dati delle etichette per il portale web
        /// </summary>
        public void ExportClusterSmartlook(ref DataSet ds, int Cluster)
        {

            // Portal codes in IDTemplate form one numeric map in steps of 10, so a new range must
            // fit between the existing ones. The panel is 49310, loop boards 49320-49390, NAC
            // boards 49400-49550, relay boards 49560-49710 and extinguishing lines 49720-49950.
            // PSU boards are 49960-49990, I/O boards 50000-50030 and LED boards from 50040. The
            // dialer is 50120, LAN 50140, modem 50150 and the secondary CPU 50160. Timers run
            // 50170-50480, loops 50490-50640, zones 50650-60640, groups 60650-63040, detectors
            // 63050-101440, output lines 101450-103480 and actions 103490-104480. Micro and ULTRA
            // extras sit from 105000 up.
            try
            {
                // The table is built in a local DataSet and handed to the caller only through ds.
                DataSet DS = new DataSet();

                // Every later statement reaches this table as Tables[0], so it must stay the first
                // and only table in DS. It keeps the default name that DataTableCollection.Add()
                // assigns.
                DS.Tables.Add();


                // Rows are added from positional arrays, so the column order here defines what
                // each index means. Index 0 is IDCentrale, 1 Descrizione, 2 IDTemplate (the portal
                // code), 3 Field2, 4 Zona, 5 Mode and 6 PanelType.
                DataColumn Iddd = new DataColumn("IDCentrale", System.Type.GetType("System.String"));
                // Descrizione takes node, board, line and device labels, or a looked-up text with
                // a number appended. On the system-zone row it holds the zone count as text
                // instead.
                DataColumn Field1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                // IDTemplate is filled on every row except a panel row for a node with neither
                // FPMCPU nor FPAM present. The codes are built either by joining digit strings or
                // with Convert.ToString on a computed sum.
                DataColumn marca = new DataColumn("IDTemplate", System.Type.GetType("System.String"));
                // Field2 is written only on loop detector rows, where it takes the device class.
                // Every other row leaves it unset.
                DataColumn Field2 = new DataColumn("Field2", System.Type.GetType("System.String"));
                // Zona is written on detector rows and on NAC, I/O, PSU and relay line rows, taken
                // from the zone number of the device or line.
                DataColumn Zona = new DataColumn("Zona", System.Type.GetType("System.String"));
                // Mode is written on detector, NAC line and I/O line rows. PSU and relay line rows
                // carry a zone but no mode.
                DataColumn Mode = new DataColumn("Mode", System.Type.GetType("System.String"));
                // PanelType holds the model type on panel rows and the module Arbitraggio value on
                // output line rows. The column name does not limit what it carries.
                DataColumn categ = new DataColumn("PanelType", System.Type.GetType("System.String"));


                // All seven columns are string columns. Integer values such as PanelType 3, a zone
                // or an arbitration value are stored as their text. Columns past the end of a
                // shorter values array are stored as DBNull.
                DS.Tables[0].Columns.Add(Iddd);
                // The columns are appended in the same order as the DataColumn objects above. A
                // column inserted anywhere but at the end would shift every positional index used
                // by the valori arrays below.
                DS.Tables[0].Columns.Add(Field1);
                DS.Tables[0].Columns.Add(marca);
                DS.Tables[0].Columns.Add(Field2);
                DS.Tables[0].Columns.Add(Zona);
                DS.Tables[0].Columns.Add(Mode);
                // PanelType sits at index 6, so only the seven-element arrays of panel rows and
                // output line rows ever reach it.
                DS.Tables[0].Columns.Add(categ);


                // A fresh array is created for every row, so nothing from a longer previous row
                // reaches the next one. The array length decides how many leading columns receive
                // a value.
                object[] valori;



                // Nodes 0 to 48 of the cluster are scanned in order. A node not marked present
                // adds no rows.
                for (int i = 0; i < 49; i++)
                {
                    // LanCluster is indexed by the Cluster argument and Nodo by i, with no range
                    // check here. An index outside either array throws, and the outer catch then
                    // ends the export without any message.
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].IsPresente)
                    {
                        //centrale
                        valori = new object[7];



                        // stringa holds the panel id that goes into column 0 of every row emitted
                        // for this node.
                        string stringa = "";

                        // The panel id comes from BmsPrg when FPMCPU is present, otherwise from
                        // BmsPrgIAS when FPAM is present, both indexed by Hornet.Address. With
                        // neither present, the panel row is added with every column DBNull and
                        // stringa keeps its initial value for the node's other rows.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].FPMCPU_present)
                        {
                            // The Hornet board's Address is the index into BmsPrg. An address
                            // outside that array throws, and the outer catch then stops the export
                            // before the remaining nodes.
                            valori[0] = _Ram_Globale.LanCluster[Cluster].Nodo[i].BmsPrg[_Ram_Globale.LanCluster[Cluster].Nodo[i].Hornet.Address];
                            // The panel's own label is copied as is. Unlike board rows, no
                            // looked-up text or number is joined to it.
                            valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].Panel.Label;
                            // 49310 is the code of the panel row itself; the node's own boards
                            // follow from 49320.
                            valori[2] = "49310";

                            // stringa is set from the panel id before any other row of this node
                            // is built. All the node's later rows therefore copy this same text
                            // into IDCentrale.
                            stringa = valori[0].ToString();

                            // PanelType is 1 for PRAESIDIA, 3 for PRAESIDIA-ULTRA, 4 for
                            // PRAESIDIA-MICRO and 2 for any other model. Model names match only by
                            // exact, case-sensitive comparison.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO == "PRAESIDIA")
                            {
                                // The equality is on the whole string, so "PRAESIDIA-ULTRA" and
                                // "PRAESIDIA-MICRO" never match this first test and reach their
                                // own branches.
                                valori[6] = 1;
                            }
                            else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].FPMCPU_present)
                                    valori[6] = 3;
                                else
                                    valori[6] = 5;

                            }
                            else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO == "PRAESIDIA-MICRO")
                            {
                                valori[6] = 4;
                            }
                            else
                            {
                                valori[6] = 2;
                            }
                        }
                        else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].FPAM_present)
                        {
                            // This path runs only when FPMCPU_present is false. It reads BmsPrgIAS
                            // with the same Hornet.Address index, so the same range condition
                            // applies.
                            valori[0] = _Ram_Globale.LanCluster[Cluster].Nodo[i].BmsPrgIAS[_Ram_Globale.LanCluster[Cluster].Nodo[i].Hornet.Address];
                            valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].Panel.Label;
                            valori[2] = "49310";
                            // stringa again follows valori[0], so the node's later rows carry the
                            // panel id taken from BmsPrgIAS.
                            stringa = valori[0].ToString();
                            // A node with only FPAM present is always typed 5, whatever its model.
                            valori[6] = 5;
                        }


                        // The panel row is always added before any row of its boards, zones or
                        // detectors.
                        DS.Tables[0].Rows.Add(valori);



                        //Deviazioni terminali [5.12.15]
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO == "PRAESIDIA-MICRO")
                        {

                            // Only Micro nodes get these rows. Bits 0 to 3 of AddressMask each
                            // enable one terminal deviation row, coded 105000, 105010, 105020 and
                            // 105030. Each is labelled with the looked-up text plus a space and 1
                            // to 4.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].CCCom.ComServices.SmartLevelPrg.AddressMask, 0))
                            {
                                // Deviation rows use a three-element array, so only IDCentrale,
                                // Descrizione and IDTemplate receive values.
                                valori = new object[3];
                                valori[0] = stringa;
                                // The lookup CercaStringa(523, ..., 113, true) is repeated for
                                // each set bit. The four possible rows differ only in the digit
                                // after the space and in the code.
                                valori[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113, true) + " 1";
                                valori[2] = "105000";

                                DS.Tables[0].Rows.Add(valori);
                            }

                            // Each bit is tested on its own, so any combination of the four rows
                            // can appear. When several bits are set, the rows are added in bit
                            // order 0 to 3.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].CCCom.ComServices.SmartLevelPrg.AddressMask, 1))
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                // Bit 1 gives the label with suffix " 2" and code 105010, ten
                                // above the bit 0 code.
                                valori[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113, true) + " 2";
                                valori[2] = "105010";

                                DS.Tables[0].Rows.Add(valori);
                            }

                            // With AddressMask 0b0101, bits 0 and 2 are set, so only the rows
                            // coded 105000 and 105020 are added.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].CCCom.ComServices.SmartLevelPrg.AddressMask, 2))
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                valori[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113, true) + " 3";
                                valori[2] = "105020";

                                DS.Tables[0].Rows.Add(valori);
                            }

                            // Bit 3 is the highest bit tested, so bits above 3 in AddressMask add
                            // no rows.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].CCCom.ComServices.SmartLevelPrg.AddressMask, 3))
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                valori[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113, true) + " 4";
                                valori[2] = "105030";

                                DS.Tables[0].Rows.Add(valori);
                            }
                        }





                        //Terminal [15.11.16]
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO == "PRAESIDIA-MICRO")
                        {
                            // ids 0 to 70 are the Micro terminal positions. Positions 0 to 10 are
                            // always exported. Each following block of 15 (11-25, 26-40, 41-55,
                            // 56-70) is exported only when the matching ExpansionPrgs entry has a
                            // nonzero Type.
                            for (byte id = 0; id < 71; id++)
                            {


                                // la posizione 0 può essere utilizzata anche per la micro
                                bool stampa = false;

                                // The range tests come first and an id under 11 falls through to
                                // the last branch, so the base positions never depend on an
                                // expansion being present.
                                if (id >= 11 && id <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[0].Type != 0)
                                    stampa = true;
                                else if (id >= 26 && id <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[1].Type != 0)
                                    stampa = true;
                                else if (id >= 41 && id <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[2].Type != 0)
                                    stampa = true;
                                else if (id >= 56 && id <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[3].Type != 0)
                                    stampa = true;
                                else if (id < 11)
                                    stampa = true;

                                // stampa only admits the position to the line test. A position
                                // that passes the expansion filter still needs IsLine to report it
                                // before a row is added.
                                if (stampa)
                                {
                                    // linea is passed by reference and keeps -1 unless IsLine
                                    // writes to it. It is read only when IsLine returns true.
                                    int linea = -1;
                                    // Only positions that IsLine reports as a line give a row. The
                                    // code is "106", then the line number padded to two digits,
                                    // then "0", so line 7 gives 106070. A line number of 100 or
                                    // more would make the code one character longer.
                                    if (AnchiseFunction.IsLine(id, ref linea))
                                    {
                                        valori = new object[3];
                                        valori[0] = stringa;
                                        // The label comes from TerminalPrg at the same id that
                                        // passed the filter. TerminalPrg must therefore be
                                        // indexable up to the highest id that gets through.
                                        valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].TerminalPrg[id].CommonLinePrg.Label;
                                        valori[2] = linea;

                                        valori[2] = "106" + linea.ToString("00") + "0";
                                        // Rows are added in increasing id order. Line rows
                                        // therefore follow terminal position order, which need not
                                        // be line number order.
                                        DS.Tables[0].Rows.Add(valori);

                                    }
                                }
                            }

                            // This is a second pass over the same positions, for terminals, so
                            // every line row of the node is written before any terminal row.
                            for (byte id = 0; id < 71; id++)
                            {


                                // la posizione 0 può essere utilizzata anche per la micro
                                bool stampa = false;

                                // This expansion filter is a verbatim copy of the one in the line
                                // pass. Any change to the block ranges must be made in all four
                                // copies, the three passes here and the Micro zone pass below, to
                                // keep them in step.
                                if (id >= 11 && id <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[0].Type != 0)
                                    stampa = true;
                                else if (id >= 26 && id <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[1].Type != 0)
                                    stampa = true;
                                else if (id >= 41 && id <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[2].Type != 0)
                                    stampa = true;
                                else if (id >= 56 && id <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[3].Type != 0)
                                    stampa = true;
                                else if (id < 11)
                                    stampa = true;

                                // Only positions that pass the same expansion filter are offered
                                // to IsTerminal.
                                if (stampa)
                                {
                                    // terminale starts at -1 and is read only after IsTerminal
                                    // returns true.
                                    int terminale = -1;
                                    // Nothing here stops one id from being reported by more than
                                    // one of IsLine, IsTerminal and IsIO. Such a position would
                                    // get a row in each pass that reports it, with a different
                                    // code prefix each time.
                                    if (AnchiseFunction.IsTerminal(id, ref terminale))
                                    {
                                        valori = new object[3];
                                        valori[0] = stringa;
                                        // The label comes from the same TerminalPrg entry as in
                                        // the line pass, so a position exported in both passes
                                        // shows the same label under two codes.
                                        valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].TerminalPrg[id].CommonLinePrg.Label;

                                        // Terminal 12 gives 107120; the two-digit padding keeps
                                        // the code at six characters while the number stays below
                                        // 100.
                                        valori[2] = "107" + terminale.ToString("00") + "0";
                                        DS.Tables[0].Rows.Add(valori);

                                    }
                                }


                            }

                            // This is a third pass over the same positions, this time for IsIO.
                            // The rows follow all line and terminal rows.
                            for (byte id = 0; id < 71; id++)
                            {
                                // la posizione 0 può essere utilizzata anche per la micro
                                bool stampa = false;

                                // This is the third copy of the expansion filter. ExpansionPrgs is
                                // indexed 0 to 3, one entry for each block of 15 positions above
                                // 10.
                                if (id >= 11 && id <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[0].Type != 0)
                                    stampa = true;
                                else if (id >= 26 && id <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[1].Type != 0)
                                    stampa = true;
                                else if (id >= 41 && id <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[2].Type != 0)
                                    stampa = true;
                                else if (id >= 56 && id <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[3].Type != 0)
                                    stampa = true;
                                else if (id < 11)
                                    stampa = true;

                                if (stampa)
                                {
                                    // ingressi_uscite starts at -1 and is read only when IsIO
                                    // returns true.
                                    int ingressi_uscite = -1;

                                    if (AnchiseFunction.IsIO(id, ref ingressi_uscite))
                                    {
                                        valori = new object[3];
                                        valori[0] = stringa;
                                        // The label comes from the same TerminalPrg label source
                                        // as in the two earlier passes.
                                        valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].TerminalPrg[id].CommonLinePrg.Label;

                                        // An IsIO number of 5 gives 108050.
                                        valori[2] = "108" + ingressi_uscite.ToString("00") + "0";
                                        DS.Tables[0].Rows.Add(valori);

                                    }
                                }
                            }

                            //Rele di stato sistema
                            valori = new object[3];
                            // The Micro system relay always gets a row with code 109000, whatever
                            // its label holds.
                            valori[0] = stringa;
                            // RelePrg is a single entry on the node, not an array. Exactly one
                            // system relay row is therefore written per Micro node, after all
                            // terminal position rows.
                            valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].RelePrg.CommonLinePrg.Label;
                            valori[2] = "109000";

                            DS.Tables[0].Rows.Add(valori);
                        }



                        //Zone audio [16.11.16]
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            //temporizzatori di sistema [08.07.2021]

                            for (int j = 0; j < 32; j++)
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                // TimersIAS is a separate array from Timers. ULTRA nodes export
                                // both: this set under 110170 to 110480, and the common set later
                                // under 50170 to 50480.
                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].TimersIAS[j].Label;

                                // The four branches yield contiguous codes equal to 110170 + j *
                                // 10: j 0 gives 110170, j 3 gives 110200 and j 31 gives 110480.
                                // Each piece between the prefix and the trailing "0" stays a
                                // single digit for j in 0 to 31.
                                if (j < 3)
                                    valori[2] = "1101" + (j + 7).ToString() + "0";
                                else if (j >= 3 && j < 13)
                                    valori[2] = "1102" + (j - 3).ToString() + "0";
                                else if (j >= 13 && j < 23)
                                    valori[2] = "1103" + (j - 13).ToString() + "0";
                                else if (j >= 23)
                                    valori[2] = "1104" + (j - 23).ToString() + "0";

                                DS.Tables[0].Rows.Add(valori);
                            }





                            //zone audio
                            for (int j = 0; j < AnchiseGeneral.MAX_NUM_AUDIO_ZONES; j++)
                            {
                                // There are 1000 audio zones at 130000 + j * 10, so 130000 to
                                // 139990. Every zone gets a row whatever its label holds.
                                valori = new object[3];
                                valori[0] = stringa;
                                // Each audio zone's own label is used unchanged, with no looked-up
                                // text joined to it.
                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].AudioZone[j].Label;
                                // Example: j 42 gives 130000 + 420 = 130420. The sum is converted
                                // directly, so no padding step is needed.
                                valori[2] = System.Convert.ToString(130000 + j * 10);

                                DS.Tables[0].Rows.Add(valori);
                            }


                            // gruppi [22.05.15] [16.11.16]
                            for (int j = 0; j < 240; j++)
                            {
                                // The 240 IAS groups run from 120400 to 122790, above the IAS
                                // terminal boards at 120000 to 120310.
                                valori = new object[3];
                                valori[0] = stringa;
                                // GruppiIAS is read for all 240 indexes with no enrollment or
                                // label test, so every IAS group gets a row.
                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].GruppiIAS[j].Label;
                                // Example: group 15 gives 120400 + 150 = 120550.
                                valori[2] = System.Convert.ToString(120400 + j * 10);

                                DS.Tables[0].Rows.Add(valori);
                            }


                            //Terminali IAS [22.07.2021]
                            for (int j = 0; j < 32; j++)
                            {
                                // Only enrolled IAS terminal boards produce a row. The code is
                                // "120" plus j * 10 padded to three digits, so slot 0 gives
                                // 120000, slot 12 gives 120120 and slot 31 gives 120310. The label
                                // ends with the 1-based slot.
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].IFAMAMPModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    // The label is the text (512, 106) followed directly by the
                                    // 1-based slot, with no space between them.
                                    valori[1] = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 106, true) + (j + 1).ToString();
                                    // Slot 5 gives "120" + "050" = 120050. Without the three-digit
                                    // padding, slot 0 would give the shorter "1200".
                                    valori[2] = "120" + (j * 10).ToString("000");

                                    DS.Tables[0].Rows.Add(valori);
                                }
                            }


                            //Terminali FFT IAS [16.06.2021] [16.11.16]
                            for (int j = 0; j < 16; j++)
                            {
                                // FFT boards use the same scheme under "140", so slots 0 to 15
                                // give 140000 to 140150, just above the audio zones.
                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].IFAMFFTModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    // The label is the text (512, 108) followed directly by the
                                    // 1-based slot, as for the IAS terminal boards.
                                    valori[1] = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 108, true) + (j + 1).ToString();
                                    // Example: slot 7 gives "140" + "070" = 140070.
                                    valori[2] = "140" + (j * 10).ToString("000");

                                    DS.Tables[0].Rows.Add(valori);
                                }
                            }


                            //system zones
                            valori = new object[3];
                            valori[0] = stringa;
                            // The system-zone row carries the number of system zones in its label
                            // column, with code 150000.
                            valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].SystemZonesNum.ToString();
                            // Code 150000 is used only by this row. Convert.ToString on the
                            // constant gives the same six digits as a literal string would.
                            valori[2] = System.Convert.ToString(150000);

                            // This is the last ULTRA-only row. The board rows that follow are
                            // written for every model.
                            DS.Tables[0].Rows.Add(valori);
                        }



                        //moduli loop [16.11.16]
                        for (int j = 0; j < 8; j++)
                        {
                            // Each enrolled loop board gets "493" + (j + 2) + "0", so slot 0 gives
                            // 49320 and slot 7 gives 49390, right after the panel code.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                // The label is the text (204, 115) followed by the 1-based slot,
                                // with no separator.
                                valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 115, true) + (j + 1).ToString();
                                // (j + 2) stays a single digit for slots 0 to 7, so the code
                                // always has five digits. For example, slot 3 gives 49350.
                                valori[2] = "493" + (j + 2).ToString() + "0";

                                // The board row goes in before its two loop rows, so each board's
                                // loops sit right after it in the table.
                                DS.Tables[0].Rows.Add(valori);

                                // Each enrolled board also gets one row per loop at 50490 + 20 * j
                                // + 10 * loop. Board 0 gives 50490 and 50500, and board 7 gives
                                // 50630 and 50640, just below the zones at 50650.
                                if (j == 0)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    // Every enrolled board always yields both loop rows, from
                                    // LoopPrg[0] and LoopPrg[1], whatever their labels hold.
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[0].Label;
                                    valori[2] = "50490";

                                    DS.Tables[0].Rows.Add(valori);

                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[1].Label;
                                    valori[2] = "50500";

                                    DS.Tables[0].Rows.Add(valori);
                                }
                                else if (j == 1)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[0].Label;
                                    // Board 1: 50490 + 20 = 50510 for its first loop and 50520 for
                                    // its second.
                                    valori[2] = "50510";

                                    DS.Tables[0].Rows.Add(valori);

                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[1].Label;
                                    valori[2] = "50520";

                                    DS.Tables[0].Rows.Add(valori);
                                }
                                else if (j == 2)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[0].Label;
                                    // Board 2 follows the same rule: 50490 + 40 = 50530 for its
                                    // first loop and 50540 for its second.
                                    valori[2] = "50530";

                                    DS.Tables[0].Rows.Add(valori);

                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[1].Label;
                                    valori[2] = "50540";

                                    DS.Tables[0].Rows.Add(valori);
                                }
                                else if (j == 3)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[0].Label;
                                    // Board 3: 50490 + 60 = 50550 for its first loop and 50560 for
                                    // its second.
                                    valori[2] = "50550";

                                    DS.Tables[0].Rows.Add(valori);

                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[1].Label;
                                    valori[2] = "50560";

                                    DS.Tables[0].Rows.Add(valori);
                                }
                                else if (j == 4)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[0].Label;
                                    // Board 4: 50490 + 80 = 50570 for its first loop and 50580 for
                                    // its second.
                                    valori[2] = "50570";

                                    DS.Tables[0].Rows.Add(valori);

                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[1].Label;
                                    valori[2] = "50580";

                                    DS.Tables[0].Rows.Add(valori);
                                }
                                else if (j == 5)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[0].Label;
                                    // Board 5: 50490 + 100 = 50590 for its first loop and 50600
                                    // for its second.
                                    valori[2] = "50590";

                                    DS.Tables[0].Rows.Add(valori);

                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[1].Label;
                                    valori[2] = "50600";

                                    DS.Tables[0].Rows.Add(valori);
                                }
                                else if (j == 6)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[0].Label;
                                    // Board 6: 50490 + 120 = 50610 for its first loop and 50620
                                    // for its second.
                                    valori[2] = "50610";

                                    DS.Tables[0].Rows.Add(valori);

                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[1].Label;
                                    valori[2] = "50620";

                                    DS.Tables[0].Rows.Add(valori);
                                }
                                else if (j == 7)
                                {
                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[0].Label;
                                    valori[2] = "50630";

                                    DS.Tables[0].Rows.Add(valori);

                                    valori = new object[3];
                                    valori[0] = stringa;
                                    valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[1].Label;
                                    valori[2] = "50640";

                                    // There is no branch past j 7, which matches the loop bound of
                                    // 8 boards. Every enrolled board therefore gets its two loop
                                    // rows.
                                    DS.Tables[0].Rows.Add(valori);
                                }
                            }
                        }



                        //moduli psu [16.11.16]
                        for (int j = 0; j < 4; j++)
                        {
                            // PSU boards get "499" + (j + 6) + "0", so slots 0 to 3 give 49960 to
                            // 49990.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].PSUModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                // The label is the text (204, 117) followed by the 1-based slot.
                                valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true) + (j + 1).ToString();
                                // Example: slot 2 gives "499" + "8" + "0" = 49980.
                                valori[2] = "499" + (j + 6).ToString() + "0";

                                DS.Tables[0].Rows.Add(valori);
                            }
                        }



                        //moduli i/o [16.11.16]
                        for (int j = 0; j < 4; j++)
                        {
                            // I/O boards get "500" + j + "0", so slots 0 to 3 give 50000 to 50030.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                // The label is the text (204, 119) followed by the 1-based slot.
                                valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true) + (j + 1).ToString();
                                // j itself is the middle digit, so slot 2 gives "500" + "2" + "0"
                                // = 50020.
                                valori[2] = "500" + (j).ToString() + "0";

                                DS.Tables[0].Rows.Add(valori);
                            }
                        }



                        //moduli led [16.11.16]
                        for (int j = 0; j < 7; j++)
                        {
                            // LED boards get 50040 + j * 10, so slots 0 to 6 give 50040 to
                            // 50100.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LedModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                // The text key here is (101, 117), not the (204, 117) used for PSU
                                // labels.
                                valori[1] = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 117, true) + (j + 1).ToString();
                                // Example: slot 3 gives 50040 + 30 = 50070. No row in this method
                                // uses 50110, the code between the last LED slot and the dialer.
                                valori[2] = System.Convert.ToString(50040 + j * 10);

                                DS.Tables[0].Rows.Add(valori);
                            }
                        }



                        //dialer [16.11.16]
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].Dialer.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            valori = new object[3];
                            valori[0] = stringa;
                            // The label is the looked-up text (100, 130) alone, with no number
                            // appended.
                            valori[1] = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 130, true);
                            // The dialer has a single fixed code, 50120, and is exported only when
                            // enrolled.
                            valori[2] = "50120";

                            DS.Tables[0].Rows.Add(valori);
                        }



                        //lan [16.11.16]
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            valori = new object[3];
                            valori[0] = stringa;
                            // The label is the looked-up text (101, 115) alone, with no number
                            // appended.
                            valori[1] = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 115, true);
                            // The LAN board has the fixed code 50140 and is exported only when
                            // enrolled.
                            valori[2] = "50140";

                            DS.Tables[0].Rows.Add(valori);
                        }



                        //modem ups [16.11.16] [21.04.2021]
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].Hornet.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            valori = new object[3];
                            valori[0] = stringa;
                            // The label is the looked-up text (100, 128) alone, with no number
                            // appended.
                            valori[1] = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 128, true);
                            // The Hornet board's row has the fixed code 50150 and depends on
                            // Hornet enrollment. This is the same board whose Address selects the
                            // panel id.
                            valori[2] = "50150";

                            DS.Tables[0].Rows.Add(valori);
                        }


                        //cpu secondaria [22.07.2024]
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].cpuBck.isPresente)
                        {
                            // The secondary CPU is tested with cpuBck.isPresente, not with an
                            // Enrolled flag, so board enrollment plays no part in this row.
                            valori = new object[3];
                            valori[0] = stringa;
                            // The label is the text (101, 116) alone, and the code 50160 is fixed.
                            valori[1] = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 116, true);
                            valori[2] = "50160";

                            DS.Tables[0].Rows.Add(valori);
                        }




                        //nac loop
                        for (int j = 0; j < 16; j++)
                        {
                            // The two branches give 49400 + j * 10: slot 9 gives 49490, slot 10
                            // gives 49500 and slot 15 gives 49550.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].NacsModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                // The label is the text (204, 116) followed by the 1-based slot.
                                valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true) + (j + 1).ToString();

                                // Slot 4 gives "494" + "4" + "0" = 49440. Slot 12 takes the else
                                // branch and gives "495" + "2" + "0" = 49520.
                                if (j < 10)
                                    valori[2] = "494" + j.ToString() + "0";
                                else
                                    valori[2] = "495" + (j - 10).ToString() + "0";

                                DS.Tables[0].Rows.Add(valori);
                            }
                        }




                        //linee rele
                        for (int j = 0; j < 16; j++)
                        {
                            // Relay boards are written after the NAC boards, and their codes from
                            // 49560 follow the last NAC code 49550 directly.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                valori = new object[3];
                                valori[0] = stringa;
                                // The label is the text (204, 118) followed by the 1-based slot.
                                // Slot 9 takes the middle branch below: "496" + "5" + "0" = 49650.
                                valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true) + (j + 1).ToString();

                                // The three branches give 49560 + j * 10: slot 0 gives 49560, slot
                                // 4 gives 49600 and slot 15 gives 49710.
                                if (j < 4)
                                    valori[2] = "495" + (j + 6).ToString() + "0";
                                else if (j >= 4 && j < 14)
                                    valori[2] = "496" + (j - 4).ToString() + "0";
                                else if (j >= 14)
                                    valori[2] = "497" + (j - 14).ToString() + "0";

                                DS.Tables[0].Rows.Add(valori);
                            }
                        }




                        //linee estinguenti
                        for (int j = 0; j < 24; j++)
                        {
                            // Extinguish is scanned over 24 slots, and each enrolled slot gives
                            // one row.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].Extinguish[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                // Example: slot 20 takes the last branch below, "499" + "2" + "0"
                                // = 49920.
                                valori = new object[3];
                                valori[0] = stringa;
                                // Extinguishing lines use their own label, not a looked-up text
                                // with a slot number.
                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].Extinguish[j].Label;

                                // The three branches give 49720 + j * 10: slot 0 gives 49720, slot
                                // 8 gives 49800 and slot 23 gives 49950, just below the PSU
                                // boards.
                                if (j < 8)
                                    valori[2] = "497" + (j + 2).ToString() + "0";
                                else if (j >= 8 && j < 18)
                                    valori[2] = "498" + (j - 8).ToString() + "0";
                                else if (j >= 18)
                                    valori[2] = "499" + (j - 18).ToString() + "0";

                                DS.Tables[0].Rows.Add(valori);
                            }
                        }



                        //temporizzatori di sistema [22.06.15]
                        for (int j = 0; j < 32; j++)
                        {
                            valori = new object[3];
                            valori[0] = stringa;
                            // Timers[j] is read for all 32 indexes with no enrollment test. For
                            // example, j 17 falls in the third branch and gives "503" + "4" + "0"
                            // = 50340.
                            valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].Timers[j].Label;

                            // All 32 system timers are always exported, at 50170 + j * 10: j 0
                            // gives 50170, j 3 gives 50200 and j 31 gives 50480, just below the
                            // first loop code.
                            if (j < 3)
                                valori[2] = "501" + (j + 7).ToString() + "0";
                            else if (j >= 3 && j < 13)
                                valori[2] = "502" + (j - 3).ToString() + "0";
                            else if (j >= 13 && j < 23)
                                valori[2] = "503" + (j - 13).ToString() + "0";
                            else if (j >= 23)
                                valori[2] = "504" + (j - 23).ToString() + "0";

                            DS.Tables[0].Rows.Add(valori);
                        }







                        // On Micro nodes the range from 50650 holds the terminal positions whose
                        // TerminalCfg type is 3, at 50650 + id * 10, so id 70 gives 51350. The
                        // label adds the 1-based position. Other models fill the same range with
                        // their 1000 zones, 50650 to 60640.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[i].MODELLO == "PRAESIDIA-MICRO")
                        {
                            for (byte id = 0; id < 71; id++)
                            {


                                // la posizione 0 può essere utilizzata anche per la micro
                                bool stampa = false;

                                // This is the fourth copy of the expansion filter. It must match
                                // the terminal passes above so that both sets of rows cover the
                                // same positions.
                                if (id >= 11 && id <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[0].Type != 0)
                                    stampa = true;
                                else if (id >= 26 && id <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[1].Type != 0)
                                    stampa = true;
                                else if (id >= 41 && id <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[2].Type != 0)
                                    stampa = true;
                                else if (id >= 56 && id <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[i].ExpansionPrgs[3].Type != 0)
                                    stampa = true;
                                else if (id < 11)
                                    stampa = true;

                                if (stampa)
                                {
                                    // The same expansion filter as in the terminal passes applies
                                    // here, so a position on a missing expansion never gets a row
                                    // even if its type is 3.
                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].TerminalCfg.type[id] == 3)
                                    {
                                        valori = new object[3];
                                        valori[0] = stringa;
                                        // The label is the position's label, a space, then the
                                        // 1-based id. Position 0 gets the suffix " 1" and position
                                        // 20 gets " 21".
                                        valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].TerminalPrg[id].CommonLinePrg.Label + " " + (id + 1).ToString();
                                        // Example: id 12 gives 50650 + 120 = 50770.
                                        valori[2] = System.Convert.ToString(50650 + id * 10);

                                        DS.Tables[0].Rows.Add(valori);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //zone dei moduli loop
                            for (int j = 0; j < AnchiseGeneral.MAX_NUM_ZONE; j++)
                            {

                                valori = new object[3];
                                valori[0] = stringa;
                                // Zone labels are read for every index below MAX_NUM_ZONE with no
                                // other test, so every zone gets a row.
                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].Zone[j].Label;
                                // Example: zone 5 gives 50650 + 50 = 50700.
                                valori[2] = System.Convert.ToString(50650 + j * 10);

                                DS.Tables[0].Rows.Add(valori);
                            }
                        }



                        // Every model, ULTRA included, exports these 240 groups at 60650 + j * 10.
                        // They end at 63040, just below the first detector code.
                        for (int j = 0; j < 240; j++)
                        {
                            valori = new object[3];
                            valori[0] = stringa;
                            // Gruppi is read for all 240 indexes with no enrollment test.
                            valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].Gruppi[j].Label;
                            // Example: group 10 gives 60650 + 100 = 60750.
                            valori[2] = System.Convert.ToString(60650 + j * 10);

                            DS.Tables[0].Rows.Add(valori);
                        }



                        //rilevatori moduli loop
                        for (int j = 0; j < 8; j++)
                        {
                            // Only boards with Enrolled == 1 are scanned. This is the same test
                            // that produced their board row, so every scanned board already has a
                            // board row above.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {

                                // An exception in one board's detector scan is caught here. Rows
                                // already added for that board stay in the table, its remaining
                                // devices are skipped, and the scan goes on with the next enrolled
                                // board.
                                try
                                {
                                    // Each branch hard-codes the bases for its board. The first
                                    // loop's base is 63050 + 4800 * j and the second loop's is
                                    // 2400 more. A new board index would need a branch of its own.
                                    if (j == 0)
                                    {
                                        // nloop selects LoopPrg[0] for the first scan and is set
                                        // to 1 before the second. The two scans differ only in
                                        // that index and in the base code.
                                        int nloop = 0;
                                        //rilevatori loop 1
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // A device is exported when bit 4 of its Enrolled
                                            // flags is set. Boards instead compare their whole
                                            // Enrolled value with 1.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                // Six values are used: panel id, label, code, class,
                                                // zone and mode. PanelType is left DBNull on
                                                // detector rows.
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // The detector code is base + (address - 1) * 10,
                                                // with base = 63050 + (2 * board + loop) * 2400, so
                                                // each loop owns 240 slots of 10. Address 1 on the
                                                // first loop of board 0 gives 63050, and address 240
                                                // gives 65440. The next loop starts at 65450. z
                                                // counts from 0, so an enrolled device at slot 0
                                                // gets base - 10.
                                                valori[2] = System.Convert.ToString(63050 + (z - 1) * 10);

                                                // The class from DeterminaClasse goes into Field2.
                                                // On a loop of type 4 the block below replaces it
                                                // for device types 10, 11, 13 and 14, and every
                                                // other device type keeps the computed class.
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                // On type 4 loops, device type 11 becomes class 7,
                                                // 10 becomes 8, 13 becomes 9 and 14 becomes 4. These
                                                // values are written after DeterminaClasse, so they
                                                // take precedence.
                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    // This tests the device's CommonLinePrg.Type, while
                                                    // the enclosing test reads the loop's Type. Only a
                                                    // device on a type 4 loop can be reclassified.
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                // Zona is copied as the device holds it and is not
                                                // checked against the zone rows written earlier.
                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                // Rows of one loop are added in slot order. Codes
                                                // therefore rise with each enrolled device, and a
                                                // gap marks a slot whose bit 4 is clear.
                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }



                                        // Moving to nloop 1 shifts the base by 2400. The second
                                        // loop's codes start right after the first loop's last
                                        // code, 65440.
                                        nloop = 1;
                                        //rilevatori loop 2
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 30 on this loop gives 65450 + 290 =
                                            // 65740.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is the second loop of board 0, base 63050 + 1
                                                // * 2400 = 65450. Address 240 here gives 67840, just
                                                // below the next board.
                                                valori[2] = System.Convert.ToString(65450 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                // The loop Type read here is the same for every
                                                // device in one scan. Only the device type decides
                                                // which override, if any, applies.
                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    // A type 10 device on a type 4 loop ends with class
                                                    // 8, whatever DeterminaClasse returned.
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }
                                    }
                                    else if (j == 1)
                                    {
                                        int nloop = 0;
                                        //rilevatori loop 1
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 100 on board 1's first loop gives
                                            // 67850 + 990 = 68840.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 1, first loop, base 63050 + 2 * 2400
                                                // = 67850.
                                                valori[2] = System.Convert.ToString(67850 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }
                                                // Zona and Mode come from the same device entry that
                                                // supplied the label, so a row never mixes data from
                                                // two devices.
                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }



                                        // Board 1's first loop ends at 67850 + 2390 = 70240, just
                                        // below this loop's base.
                                        nloop = 1;
                                        //rilevatori loop 2
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 1 on this loop gives the base itself,
                                            // 70250.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 1, second loop, base 63050 + 3 *
                                                // 2400 = 70250.
                                                valori[2] = System.Convert.ToString(70250 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }
                                    }
                                    else if (j == 2)
                                    {
                                        int nloop = 0;
                                        //rilevatori loop 1
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 240 on board 2's first loop gives
                                            // 72650 + 2390 = 75040, just below the next loop's
                                            // base of 75050.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 2, first loop, base 63050 + 4 * 2400
                                                // = 72650.
                                                valori[2] = System.Convert.ToString(72650 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }



                                        nloop = 1;
                                        //rilevatori loop 2
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 50 on board 2's second loop gives
                                            // 75050 + 490 = 75540.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 2, second loop, base 63050 + 5 *
                                                // 2400 = 75050.
                                                valori[2] = System.Convert.ToString(75050 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }
                                    }
                                    else if (j == 3)
                                    {
                                        int nloop = 0;
                                        //rilevatori loop 1
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 2 on board 3's first loop gives 77450
                                            // + 10 = 77460.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 3, first loop, base 63050 + 6 * 2400
                                                // = 77450.
                                                valori[2] = System.Convert.ToString(77450 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }



                                        nloop = 1;
                                        //rilevatori loop 2
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 240 here gives 79850 + 2390 = 82240,
                                            // just below board 4's base of 82250.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 3, second loop, base 63050 + 7 *
                                                // 2400 = 79850.
                                                valori[2] = System.Convert.ToString(79850 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }
                                    }
                                    else if (j == 4)
                                    {
                                        int nloop = 0;
                                        //rilevatori loop 1
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 77 on board 4's first loop gives 82250
                                            // + 760 = 83010.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 4, first loop, base 63050 + 8 * 2400
                                                // = 82250.
                                                valori[2] = System.Convert.ToString(82250 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }



                                        nloop = 1;
                                        //rilevatori loop 2
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 10 on board 4's second loop gives
                                            // 84650 + 90 = 84740.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 4, second loop, base 63050 + 9 *
                                                // 2400 = 84650.
                                                valori[2] = System.Convert.ToString(84650 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }
                                    }
                                    else if (j == 5)
                                    {
                                        int nloop = 0;
                                        //rilevatori loop 1
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 200 on board 5's first loop gives
                                            // 87050 + 1990 = 89040.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 5, first loop, base 63050 + 10 *
                                                // 2400 = 87050.
                                                valori[2] = System.Convert.ToString(87050 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }



                                        nloop = 1;
                                        //rilevatori loop 2
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 120 on board 5's second loop gives
                                            // 89450 + 1190 = 90640.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 5, second loop, base 63050 + 11 *
                                                // 2400 = 89450.
                                                valori[2] = System.Convert.ToString(89450 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }
                                    }
                                    else if (j == 6)
                                    {
                                        int nloop = 0;
                                        //rilevatori loop 1
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 3 on board 6's first loop gives 91850
                                            // + 20 = 91870.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 6, first loop, base 63050 + 12 *
                                                // 2400 = 91850.
                                                valori[2] = System.Convert.ToString(91850 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }



                                        nloop = 1;
                                        //rilevatori loop 2
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 240 here gives 94250 + 2390 = 96640,
                                            // just below board 7's base of 96650.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 6, second loop, base 63050 + 13 *
                                                // 2400 = 94250.
                                                valori[2] = System.Convert.ToString(94250 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }
                                    }
                                    else if (j == 7)
                                    {
                                        int nloop = 0;
                                        //rilevatori loop 1
                                        for (int z = 0; z < 241; z++)
                                        {
                                            // Example: slot 60 on board 7's first loop gives 96650
                                            // + 590 = 97240.
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 7, first loop, base 63050 + 14 *
                                                // 2400 = 96650.
                                                valori[2] = System.Convert.ToString(96650 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }



                                        nloop = 1;
                                        //rilevatori loop 2
                                        for (int z = 0; z < 241; z++)
                                        {
                                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                            {
                                                valori = new object[6];
                                                valori[0] = stringa;
                                                valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Label;
                                                // This is board 7, second loop, base 63050 + 15 *
                                                // 2400 = 99050. Address 240 here gives 101440, the
                                                // last detector code, and the output lines start at
                                                // 101450.
                                                valori[2] = System.Convert.ToString(99050 + (z - 1) * 10);
                                                valori[3] = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z], _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type);

                                                if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Type == 4)
                                                {
                                                    if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 11)
                                                        valori[3] = 7;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 10)
                                                        valori[3] = 8;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 13)
                                                        valori[3] = 9;
                                                    else if (_Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Type == 14)
                                                        valori[3] = 4;
                                                }

                                                valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Zona;
                                                valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].LoopModulePrg[j].LoopPrg[nloop].Device[z].CommonLinePrg.Mode;

                                                DS.Tables[0].Rows.Add(valori);
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    //formati diversi... programmazioni 1.04
                                }
                            }
                        }



                        //linee nac moduli loop
                        int cont = 0;
                        // cont holds the running code offset for one output family. It is reset to
                        // 0 before each family, so each family's slots count from that family's
                        // own base.
                        for (int j = 0; j < 16; j++)
                        {
                            // Each enrolled NAC module gives four output rows, labelled with the
                            // looked-up text plus the 1-based line number.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].NacsModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                // All four lines are exported for an enrolled module, with no
                                // enrollment test on individual lines.
                                for (int k = 0; k < 4; k++)
                                {
                                    // Seven values are used: Field2 stays DBNull and PanelType
                                    // carries the module's Arbitraggio value.
                                    valori = new object[7];
                                    valori[0] = stringa;
                                    // The text (204, 152) plus the line number is shared by NAC,
                                    // I/O, PSU and relay line rows. Rows from different modules
                                    // can therefore have identical labels and differ only in their
                                    // code.
                                    valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 152, true) + (k + 1).ToString();

                                    // Each NAC module slot takes 40 code units whether it is
                                    // enrolled or not, because cont grows outside the enrollment
                                    // check. The code is 101450 + slot * 40 + line * 10. Slot 2,
                                    // line 3 gives 101450 + 80 + 30 = 101560. Slot 15, line 3
                                    // gives 102080, the last value before the I/O lines.
                                    valori[2] = System.Convert.ToString(101450 + k * 10 + cont);

                                    // Zone and mode come from NacPrg[k].CommonLinePrg for the same
                                    // line k used in the label and code.
                                    valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].NacsModule[j].NacPrg[k].CommonLinePrg.Zona;
                                    valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].NacsModule[j].NacPrg[k].CommonLinePrg.Mode;
                                    // Arbitraggio belongs to the module, so all four rows of one
                                    // module carry the same PanelType value.
                                    valori[6] = _Ram_Globale.LanCluster[Cluster].Nodo[i].NacsModule[j].Arbitraggio;



                                    DS.Tables[0].Rows.Add(valori);
                                }
                            }
                            // cont advances for every slot, so each module's codes depend only on
                            // its position. Enrolling or removing one board never shifts the codes
                            // of the others.
                            cont += 40;
                        }



                        //linee nac moduli i/o
                        cont = 0;
                        for (int j = 0; j < 4; j++)
                        {
                            // Only enrolled I/O modules give rows, but an empty slot still moves
                            // cont by 160 below.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                // Each enrolled I/O module gives 16 rows, and zone and mode come
                                // from LinePrg rather than CommonLinePrg.
                                for (int k = 0; k < 16; k++)
                                {
                                    // I/O line rows set Zona, Mode and PanelType but leave Field2
                                    // unset.
                                    valori = new object[7];
                                    valori[0] = stringa;
                                    // Lines are numbered 1 to 16 in the label.
                                    valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 152, true) + (k + 1).ToString();

                                    // I/O module lines take 160 units per slot for 16 lines:
                                    // 102090 + slot * 160 + line * 10. Slot 1, line 0 gives
                                    // 102250. Slot 3, line 15 gives 102720, the top of the range.
                                    valori[2] = System.Convert.ToString(102090 + k * 10 + cont);

                                    valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].IOModule16[j].LinePrg[k].Zona;
                                    valori[5] = _Ram_Globale.LanCluster[Cluster].Nodo[i].IOModule16[j].LinePrg[k].Mode;
                                    // Arbitraggio again comes from the module and is shared by its
                                    // 16 rows.
                                    valori[6] = _Ram_Globale.LanCluster[Cluster].Nodo[i].IOModule16[j].Arbitraggio;

                                    DS.Tables[0].Rows.Add(valori);
                                }
                            }
                            // This advances for empty slots too, for the same positional reason as
                            // the NAC lines.
                            cont += 160;
                        }



                        //linee nac moduli psu
                        cont = 0;
                        for (int j = 0; j < 4; j++)
                        {
                            // Only enrolled PSU modules give rows, but cont still grows by 30 for
                            // every slot.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].PSUModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                // Each enrolled PSU module gives three rows.
                                for (int k = 0; k < 3; k++)
                                {
                                    valori = new object[7];
                                    valori[0] = stringa;
                                    // Lines are numbered 1 to 3 in the label.
                                    valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 152, true) + (k + 1).ToString();

                                    // PSU lines take 30 units per slot for 3 lines: 103370 + slot
                                    // * 30 + line * 10. Slot 3, line 2 gives 103480, which leaves
                                    // 103490 for the first action. Mode is not set here, so that
                                    // column stays DBNull.
                                    valori[2] = System.Convert.ToString(103370 + k * 10 + cont);
                                    // The zone comes from NacPrg[k].CommonLinePrg of the PSU
                                    // module.
                                    valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].PSUModule[j].NacPrg[k].CommonLinePrg.Zona;
                                    valori[6] = _Ram_Globale.LanCluster[Cluster].Nodo[i].PSUModule[j].Arbitraggio;


                                    DS.Tables[0].Rows.Add(valori);
                                }
                            }
                            // Slot 1 starts at 103400 and slot 2 at 103430.
                            cont += 30;
                        }



                        //linee nac moduli rele
                        cont = 0;
                        for (int j = 0; j < 16; j++)
                        {
                            // Only enrolled relay modules give rows. RelayModule is indexed 0 to
                            // 15, as in the relay board rows above.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[i].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                // Each enrolled relay module gives four rows.
                                for (int k = 0; k < 4; k++)
                                {
                                    valori = new object[7];
                                    valori[0] = stringa;
                                    // The label uses the same shared text (204, 152) with the line
                                    // number 1 to 4.
                                    valori[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 152, true) + (k + 1).ToString();

                                    // Relay lines are 102730 + slot * 40 + line * 10, so slot 15,
                                    // line 3 ends at 103360. These rows are written after the PSU
                                    // lines but their codes sit below them, so the table is not
                                    // ordered by code.
                                    valori[2] = System.Convert.ToString(102730 + k * 10 + cont);
                                    // Only Zona and PanelType are filled besides the first three
                                    // columns, so Mode stays DBNull for relay lines.
                                    valori[4] = _Ram_Globale.LanCluster[Cluster].Nodo[i].RelayModule[j].RelePrg[k].Zona;
                                    // PanelType carries the relay module's Arbitraggio, the same
                                    // value on all four of its rows.
                                    valori[6] = _Ram_Globale.LanCluster[Cluster].Nodo[i].RelayModule[j].Arbitraggio;


                                    DS.Tables[0].Rows.Add(valori);
                                }
                            }
                            // Slot 1 starts at 102770 and slot 10 at 103130.
                            cont += 40;
                        }




                        //azioni
                        for (int j = 0; j < 100; j++)
                        {
                            // Action rows fill only the first three columns.
                            valori = new object[3];
                            valori[0] = stringa;
                            // Only the first ActionOfAction list is exported, and all 100 of its
                            // actions always get a row.
                            valori[1] = _Ram_Globale.LanCluster[Cluster].Nodo[i].ActionList.ActionOfAction[0].Action[j].Label;

                            // Actions run from 103490 to 104480, below the Micro deviation codes
                            // at 105000.
                            valori[2] = System.Convert.ToString(103490 + j * 10);

                            // These are the last rows of a node. The next present node starts
                            // again with its own panel row.
                            DS.Tables[0].Rows.Add(valori);
                        }
                    }






                    // ds is assigned at the end of every node pass, present or not, so it refers
                    // to DS once node 0 has been handled. If a later node throws, ds keeps the
                    // rows added up to that point. If node 0 throws before this line, ds stays as
                    // the caller passed it.
                    ds = DS;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
