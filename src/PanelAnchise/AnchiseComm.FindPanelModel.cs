/*
 * Identifies which panel model sits at one node and loads the memory address map that fits its
 * firmware versions, retrying with other model guesses when a read or a map load fails. Each
 * attempt reads the firmware signature with LeggiFirmaRom and classifies it by substrings of
 * FirmaHardware into MODELLO and the FPMCPU_present and FPAM_present flags. It then passes four
 * version numbers to CaricaAddress together with the class field MappaRam. Versions come from the
 * node's FirmaRomIAS for PRAESIDIA-ULTRA and from the first repeater's panel FirmaRom otherwise.
 * All results land in the caller's Tag_RAM_Globale at LanCluster[c].Nodo[Panel], and SCONOSCIUTA
 * marks a node that is given up on.
 */
using static PanelAnchise.AnchiseGeneral;
using System;

namespace PanelAnchise
{
    public partial class AnchiseComm
    {
        /// <summary>
        /// Returns true exactly when one of its CaricaAddress calls succeeds, and false otherwise,
        /// including when an exception is caught. c and Panel index LanCluster and Nodo directly,
        /// so they must be in range. indexCanaleNodo and hornetGateway are only forwarded to
        /// LeggiFirmaRom, and ShowMsg only to CaricaAddress. Every LeggiFirmaRom call passes the
        /// same arguments, so the retries differ only in the MODELLO value stored on the node just
        /// before each read.
        /// </summary>
        public Boolean LeggiAndFindModelPanel(ref Tag_RAM_Globale _RamLocale, byte c, byte indexCanaleNodo, byte Panel, Boolean hornetGateway,Boolean ShowMsg)
        {
            // Starts true so that a path that loads a map without assigning rit, such as a success
            // at the second or third CaricaAddress, still returns true.
            Boolean rit = true;
            try
            {
                T_FirmaRom FirmaRomRipetitore;
                // Scratch holder for the four version numbers handed to CaricaAddress; all four
                // fields are refilled before every call, so nothing from a failed attempt carries
                // over.
                FirmaRomRipetitore = new T_FirmaRom();
                // First read, done with whatever MODELLO the node already holds from earlier use
                // of _RamLocale.
                Boolean letto = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                
                // A good first read goes to classification and up to three map loads; a failed one
                // goes to the else branch, which first swaps the model guess and reads again.
                if (letto)
                {
                    // Signatures are tested in this order with case-sensitive Contains, and a
                    // signature matching none of the four leaves MODELLO and both flags as they
                    // were. For example, a signature containing FW001PFPAM - FW: sets
                    // PRAESIDIA-ULTRA and touches neither flag. A null FirmaHardware throws here
                    // and ends in the catch.
                    if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - FW:"))
                    { 
                        // Only FPMCPU_present is raised; FPAM_present keeps its earlier value for
                        // this model.
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA";
                        _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;                    
                    }
                    else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPAM - FW:"))
                       _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                    else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PPRAEMC - UI:"))
                    {
                        // This model sets both flags explicitly, FPMCPU_present on and
                        // FPAM_present off.
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-MICRO";
                        _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                        _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                    }
                    else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - UI:"))
                    {
                        // This signature raises FPMCPU_present but blanks MODELLO, so the versions
                        // below come from the repeater FirmaRom, and a later failed map load swaps
                        // the blank model to PRAESIDIA.
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                        _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                        _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                    }

                    // Only PRAESIDIA-ULTRA takes its versions from the node-level FirmaRomIAS;
                    // every other MODELLO, blank included, uses Repeater[0].Panel.FirmaRom.
                    if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.PrgMapVersion;
                        FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.StructVersion;
                        FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.CmdVersion;
                        FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.RtMapVersion;
                    }
                    else
                    {
                        FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                        FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion;
                        FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion;
                        FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion;
                    }

                    // MappaRam is a field of the class passed by reference, so a load writes
                    // shared state, not just _RamLocale. A true result goes straight to the else
                    // branch and the method returns true.
                    if (!CaricaAddress(FirmaRomRipetitore.PrgMapVersion, FirmaRomRipetitore.StructVersion, FirmaRomRipetitore.CmdVersion, FirmaRomRipetitore.RtMapVersion, c, Panel, ref _RamLocale, ShowMsg, ref MappaRam))
                    {
                        // Swaps the model guess before reading again: PRAESIDIA becomes
                        // PRAESIDIA-ULTRA, and any other value, blank or PRAESIDIA-MICRO included,
                        // becomes PRAESIDIA.
                        if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA")
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                        else
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA";
                        //rileggo FirmaRom
                        letto = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                        // If the swapped guess still cannot be read, one more read is made with
                        // MODELLO blank.
                        if (!letto)
                        {
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                            letto = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                            if (letto)
                            {
                                // Only the MICRO signature is handled here; the classification
                                // under the next check applies all four tests to this same
                                // signature.
                                if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PPRAEMC - UI:"))
                                {
                                    _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-MICRO";
                                    _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                    _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                                }
                            }
                        }
                        // letto holds the outcome of whichever read ran last, so success may come
                        // from the swapped guess or from the blank retry.
                        if (letto)
                        {
                            if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - FW:"))
                            {
                                _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA";
                                _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                            }
                            else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPAM - FW:"))
                                _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                            else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PPRAEMC - UI:"))
                            {
                                _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-MICRO";
                                _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                            }
                            else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - UI:"))
                            {
                                _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                                _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                            }

                            // Versions are chosen again from the model the re-read produced, which
                            // may differ from the first classification.
                            if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.PrgMapVersion;
                                FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.StructVersion;
                                FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.CmdVersion;
                                FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.RtMapVersion;
                            }
                            else
                            {
                                FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion;
                                FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion;
                                FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion;
                            }

                            // Second map load. On success rit is not assigned and stays true from
                            // its initial value.
                            if (!CaricaAddress(FirmaRomRipetitore.PrgMapVersion, FirmaRomRipetitore.StructVersion, FirmaRomRipetitore.CmdVersion, FirmaRomRipetitore.RtMapVersion, c, Panel, ref _RamLocale, ShowMsg, ref MappaRam))
                            {
                                // Only a PRAESIDIA-ULTRA result is blanked before the last read;
                                // any other model is re-read keeping its current value.
                                if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                                    _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                                // Last read on this path; it is followed by one more
                                // classification and one more map load, with no further retries.
                                letto = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                                if (letto)
                                {
                                    if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - FW:"))
                                    {
                                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA";
                                        _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                    }
                                    else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPAM - FW:"))
                                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                                    else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PPRAEMC - UI:"))
                                    {
                                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-MICRO";
                                        _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                        _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                                    }
                                    else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - UI:"))
                                    {
                                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                                        _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                        _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                                    }

                                    if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                                    {
                                        FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.PrgMapVersion;
                                        FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.StructVersion;
                                        FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.CmdVersion;
                                        FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.RtMapVersion;
                                    }
                                    else
                                    {
                                        FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                        FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion;
                                        FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion;
                                        FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                    }
                                    // Third and final map load. Failure marks the node SCONOSCIUTA
                                    // and success returns true.
                                    if (!CaricaAddress(FirmaRomRipetitore.PrgMapVersion, FirmaRomRipetitore.StructVersion, FirmaRomRipetitore.CmdVersion, FirmaRomRipetitore.RtMapVersion, c, Panel, ref _RamLocale, ShowMsg, ref MappaRam))
                                    {
                                        rit = false;
                                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "SCONOSCIUTA";
                                        // vengono letti tutti i valori sbagliati, non cambia nulla
                                    }
                                }
                                else
                                {
                                    // The final read failed, so the node is left with no map
                                    // loaded.
                                    rit = false;
                                    _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "SCONOSCIUTA";
                                }

                            }
                        }
                        else
                        {
                            // Neither the swapped-guess read nor the blank-model read succeeded.
                            rit = false;
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "SCONOSCIUTA"; //fa lasciare nulla
                        }
                    }
                    else
                    {//carica address ok
                        // The first map load succeeded with the model from the first read.
                        rit = true;
                    }
                }
                else
                {//letto firma rom non ok
                    // The first read failed, so the same swap used after a failed map load decides
                    // the guess for the second read.
                    if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA")
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                    else
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA";
                     letto = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                    if (!letto)
                    {
                        // Third read with MODELLO blank; this branch runs no separate MICRO check,
                        // and the classification below handles that signature.
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                        letto = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                    }
                    // letto reflects whichever of the two reads above ran last.
                    if (letto)
                    {
                        if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - FW:"))
                        {
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA";
                            _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                        }
                        else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPAM - FW:"))
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                        else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PPRAEMC - UI:"))
                        {
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-MICRO";
                            _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                            _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                        }
                        else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - UI:"))
                        {
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                            _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                            _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                        }

                        // Same version source rule as in the other branch: FirmaRomIAS for
                        // PRAESIDIA-ULTRA, the repeater FirmaRom otherwise.
                        if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.PrgMapVersion;
                            FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.StructVersion;
                            FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.CmdVersion;
                            FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.RtMapVersion;
                        }
                        else
                        {
                            FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                            FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion;
                            FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion;
                            FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion;
                        }

                        // A successful load here returns true at once, so the check on rit at the
                        // end of this branch is skipped.
                        if (!CaricaAddress(FirmaRomRipetitore.PrgMapVersion, FirmaRomRipetitore.StructVersion, FirmaRomRipetitore.CmdVersion, FirmaRomRipetitore.RtMapVersion, c, Panel, ref _RamLocale, ShowMsg, ref MappaRam))
                        {
                            // As in the other branch, only PRAESIDIA-ULTRA is blanked before the
                            // last read.
                            if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                                _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                            letto = LeggiFirmaRom(ref _RamLocale, 0, 255, c, Panel, false, hornetGateway, indexCanaleNodo, 0);
                            if (letto)
                            {
                                if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - FW:"))
                                {
                                    _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA";
                                    _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                }
                                else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPAM - FW:"))
                                    _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-ULTRA";
                                else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PPRAEMC - UI:"))
                                {
                                    _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "PRAESIDIA-MICRO";
                                    _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                    _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                                }
                                else if (_RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.FirmaHardware.Contains("FW001PFPMCPU - UI:"))
                                {
                                    _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "";
                                    _RamLocale.LanCluster[c].Nodo[Panel].FPMCPU_present = true;
                                    _RamLocale.LanCluster[c].Nodo[Panel].FPAM_present = false;
                                }

                                // Versions follow the model of this last classification.
                                if (_RamLocale.LanCluster[c].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                                {
                                    FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.PrgMapVersion;
                                    FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.StructVersion;
                                    FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.CmdVersion;
                                    FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].FirmaRomIAS.RtMapVersion;
                                }
                                else
                                {
                                    FirmaRomRipetitore.PrgMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.PrgMapVersion;
                                    FirmaRomRipetitore.StructVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.StructVersion;
                                    FirmaRomRipetitore.CmdVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.CmdVersion;
                                    FirmaRomRipetitore.RtMapVersion = _RamLocale.LanCluster[c].Nodo[Panel].Repeater[0].Panel.FirmaRom.RtMapVersion;
                                }
                                // Last map load of this branch. On success rit stays true and the
                                // final check leaves MODELLO as classified.
                                if (!CaricaAddress(FirmaRomRipetitore.PrgMapVersion, FirmaRomRipetitore.StructVersion, FirmaRomRipetitore.CmdVersion, FirmaRomRipetitore.RtMapVersion, c, Panel, ref _RamLocale, ShowMsg, ref MappaRam))
                                {
                                    rit = false;
                                    _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "SCONOSCIUTA";
                                    // vengono letti tutti i valori sbagliati, non cambia nulla
                                }
                            }
                            else
                            {
                                // The last read failed, so no map is loaded for this node.
                                rit = false;
                                _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "SCONOSCIUTA";
                            }
                            
                        }
                        else
                            return rit;
                    }
                    else
                    {
                        // No read in this branch succeeded, with either the swapped model or a
                        // blank one.
                        rit = false;
                        _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "SCONOSCIUTA"; //fa lasciare nulla
                    }

                            // Every path in this branch that has not already returned ends here.
                            // So after a failed first read, the node is left as "SCONOSCIUTA"
                            // and the result is false only when the retries above loaded no map.
                            if (!rit)
                            {
                            // Reaching here with rit false means one of the failure paths above
                            // ran, and MODELLO stays SCONOSCIUTA for that result.
                            _RamLocale.LanCluster[c].Nodo[Panel].MODELLO = "SCONOSCIUTA";

                    // Keeps rit false, so this branch returns false.
                    rit = false;
                            }
                }
            }
            catch (Exception e)
            {
                // Any exception yields false, for example an out-of-range c or Panel or a null
                // FirmaHardware. Node fields written before the throw keep their new values, and
                // MODELLO is not set to SCONOSCIUTA.
                rit = false;
            }
            // Every path ends here except the early return after a successful map load in the
            // branch where the first read failed.
            return rit;
        }


    }
}
