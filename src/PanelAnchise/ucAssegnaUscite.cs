/*
 * Lets the user attach inputs and outputs of one node to a single group by editing that group's
 * GroupIN and GroupOUT lists inside the shared RAM structure. On load it scans each enrolled board
 * of the node into the Ingresso and Uscite candidate lists. It shows those candidates in listIn
 * and listOut, and the group's current members in listPuntiIn and listPuntOut. Adding copies the
 * selected candidates into the group lists, using the position stored in each row's Tag and
 * skipping entries already present. Deleting resets the device's group field and rebuilds the
 * list. Double-clicking a member navigates the main form to that device's editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucAssegnaUscite : UserControl
    {
        /// <summary>
        /// Configuration tree that every method reads and writes through
        /// LanCluster[_A[0]].Nodo[_A[1]]. Group membership lives in its MyGrupList and in the group
        /// fields of the device records it holds.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Index array from the caller. _A[0] picks the cluster, _A[1] the node and, at load, _A[9]
        /// the group. The double-click handlers overwrite entries 1 to 4 and 8 before passing the
        /// array to the main form. Arrays are references, so those writes are seen by anything else
        /// holding the same array.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Main form. It is read for OnOff and pubCommnLine, and used for navigation through
        /// percorso and AggiungiControl.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Index into Gruppi and MyGrupList for the group being edited. It stays 0 until
        /// ucAssegnaZone_Load copies it from _A[9].
        /// </summary>
        public int myGruppo = 0;

        /// <summary>
        /// Selects which branch the filter handlers take. With 2 they return early; the branches
        /// for the other values contain no statements.
        /// </summary>
        public int ObjectToAssignZona = 1;

        /// <summary>
        /// AggiungiIngressoUscitaSingolo adds to GroupIN when this is 0 and to GroupOUT when it is
        /// 1; any other value makes it add nothing.
        /// </summary>
        public int InOut = 0;

        /// <summary>
        /// Candidate inputs built by CaricaIngressi. Row n of listIn carries Tag "n", so
        /// AggiungiIngressoUscita reads Ingresso[Tag] for each selected row.
        /// </summary>
        public List<IngressoUscite> Ingresso = new List<IngressoUscite>();

        /// <summary>
        /// Candidate outputs built by CaricaUscite, indexed by the Tags of listOut rows in the same
        /// way.
        /// </summary>
        public List<IngressoUscite> Uscite = new List<IngressoUscite>();

        /// <summary>
        /// Name of the last singly selected row of listPuntOut, used by lsvPunti_MouseUp to restore
        /// a selection that a click cleared.
        /// </summary>
        String currentName = "";

        /// <summary>
        /// Position in listPuntOut of the row whose Name is in currentName.
        /// </summary>
        public int selectedIndex = 0;

        /// <summary>
        /// InitializeComponent runs first so every control exists before anything touches it. Only
        /// references are stored here; the board scans and list filling wait for the Load event.
        /// </summary>
        public ucAssegnaUscite(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // Copied once into an int, so a later change of OnOff on the main form does not reach
            // this control.
            InOut = _Main.OnOff;
        }

        /// <summary>
        /// When the window handle goes away, AnchiseFunction.CreaGrupList or its _COMPACT variant
        /// is called on the shared structure and this node's _A. The base handling runs only after
        /// that call.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Exact, case-sensitive string comparison. Any other model value, including null,
            // takes the _COMPACT branch without throwing.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
            {
                AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
            }
            else
                AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);

        
            // Runs last so the base class does its own handle teardown after the group-list call.
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Sends a closing parent form through the same CreaGrupList call and base teardown as
        /// OnHandleDestroyed, passing a new empty EventArgs.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            this.OnHandleDestroyed(new EventArgs());
        }
        /// <summary>
        /// Disposing the control destroys its handle if one was created, and that path goes through
        /// OnHandleDestroyed.
        /// </summary>
        private void btnEsci_Click(object sender, EventArgs e)
        {
            this.Dispose();
         
        }

        /// <summary>
        /// Empties Ingresso and refills it by walking the node's boards in a fixed order, looking
        /// only at boards whose BoardCfg Enrolled flag equals 1. Each usable point becomes one
        /// IngressoUscite with a tipo code: 1 loop device, 2 NAC output, 4 16IO line, 3 relay, 5
        /// PSU output, 20 to 26 extinguishing board, 7 equation. The append order matters because
        /// each entry's list position later becomes the Tag of its listIn row.
        /// </summary>
        public void CaricaIngressi()
        {
            Ingresso.Clear();

            // 8 loop modules, 2 loops each, 241 device slots per loop: at most 3856 points. A
            // device is taken only when bit 4 of its Enrolled flags is set. The loop protocol and
            // device type are kept so the ListView can choose an icon.
            for (int j = 0; j < 8; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        for (int s = 0; s < 241; s++)
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[s].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                IngressoUscite tmp = new IngressoUscite();
                                // cabinet holds the board's SLot while loopModulo holds the array
                                // index j, and these can differ. The group entries built later
                                // take loopModulo as the module index used to reach the device
                                // record.
                                tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].BoardCfg.SLot;
                                tmp.loopModulo = j;
                                tmp.loopOnModulo = i;
                                tmp.indice = s;
                                tmp.tipo = 1;
                                tmp.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Type;
                                tmp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[s].CommonLinePrg.Type;
                                Ingresso.Add(tmp);

                            }
                        }
                    }
                }


            }


            // NAC boards: all four outputs of an enrolled board are added, with no per-output
            // enrolled test as the other board kinds have.
            for (int j = 0; j < 16; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 4; s++)
                    {
                        IngressoUscite tmp = new IngressoUscite();
                        tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[j].BoardCfg.SLot;
                        tmp.loopModulo = j;
                        tmp.loopOnModulo = 0;
                        tmp.indice = s;
                        tmp.tipo = 2;
                        Ingresso.Add(tmp);
                    }

                }
            }

            for (int j = 0; j < 4; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 4; s++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].LinePrg[s].Flags.Enrolled, 4))
                        {
                            IngressoUscite tmp = new IngressoUscite();
                            tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].BoardCfg.SLot;
                            tmp.loopModulo = j;
                            tmp.loopOnModulo = 0;
                            tmp.indice = s;
                            tmp.tipo = 4;
                            Ingresso.Add(tmp);
                        }
                    }


                }
            }


            // Relay boards, 16 of them with 4 relays each. A relay is kept when bit 4 of its own
            // Enrolled flags is set.
            for (int j = 0; j < 16; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 4; s++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].RelePrg[s].Flags.Enrolled, 4))
                        {
                            IngressoUscite tmp = new IngressoUscite();
                            tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.SLot;
                            tmp.loopModulo = j;
                            tmp.loopOnModulo = 0;
                            tmp.indice = s;
                            tmp.tipo = 3;
                            Ingresso.Add(tmp);
                        }
                    }


                }
            }


            // PSU boards with 3 outputs each, read from NacPrg and tested on bit 4 like the loop
            // devices.
            for (int j = 0; j < 4; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 3; s++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].NacPrg[s].CommonLinePrg.Flags.Enrolled, 4))
                        {
                            IngressoUscite tmp = new IngressoUscite();
                            tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.SLot;
                            tmp.loopModulo = j;
                            tmp.loopOnModulo = 0;
                            tmp.indice = s;
                            tmp.tipo = 5;
                            Ingresso.Add(tmp);
                        }
                    }
                }


            }


            // Each enrolled extinguishing board contributes seven entries, tipo 20 to 26, all with
            // indice 0 and the board index in loopModulo; only tipo tells them apart, and it
            // chooses the row label. Example: with boards 0 and 5 enrolled the list gains 14
            // entries, tipo 20 to 26 for board 0 and then 20 to 26 for board 5.
            for (int j = 0; j < 24; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    IngressoUscite tmp = new IngressoUscite();
                    tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot;
                    tmp.loopModulo = j;
                    tmp.loopOnModulo = 0;
                    tmp.indice = 0;
                    tmp.tipo = 20;
                    Ingresso.Add(tmp);

  

                    IngressoUscite tmp21 = new IngressoUscite();
                    tmp21.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot;
                    tmp21.loopModulo = j;
                    tmp21.loopOnModulo = 0;
                    tmp21.indice = 0;
                    tmp21.tipo = 21;
                    Ingresso.Add(tmp21);

  
                    IngressoUscite tmp22 = new IngressoUscite();
                    tmp22.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot;
                    tmp22.loopModulo = j;
                    tmp22.loopOnModulo = 0;
                    tmp22.indice = 0;
                    tmp22.tipo = 22;
                    Ingresso.Add(tmp22);

  
                    IngressoUscite tmp23 = new IngressoUscite();
                    tmp23.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot;
                    tmp23.loopModulo = j;
                    tmp23.loopOnModulo = 0;
                    tmp23.indice = 0;
                    tmp23.tipo = 23;
                    Ingresso.Add(tmp23);

                  
                    IngressoUscite tmp24 = new IngressoUscite();
                    tmp24.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot;
                    tmp24.loopModulo = j;
                    tmp24.loopOnModulo = 0;
                    tmp24.indice = 0;
                    tmp24.tipo = 24;
                    Ingresso.Add(tmp24);

 
                    IngressoUscite tmp25 = new IngressoUscite();
                    tmp25.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot;
                    tmp25.loopModulo = j;
                    tmp25.loopOnModulo = 0;
                    tmp25.indice = 0;
                    tmp25.tipo = 25;
                    Ingresso.Add(tmp25);

    
                    IngressoUscite tmp26 = new IngressoUscite();
                    tmp26.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot;
                    tmp26.loopModulo = j;
                    tmp26.loopOnModulo = 0;
                    tmp26.indice = 0;
                    tmp26.tipo = 26;
                    Ingresso.Add(tmp26);
                }


            }

            for (int j = 0; j < 16; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 4; s++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].RelePrg[s].Flags.Enrolled, 4))
                        {
                            IngressoUscite tmp = new IngressoUscite();
                            tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.SLot;
                            tmp.loopModulo = j;
                            tmp.loopOnModulo = 0;
                            tmp.indice = s;
                            tmp.tipo = 3;
                            Ingresso.Add(tmp);
                        }
                    }


                }
            }


            // 256 equation slots. A slot is listed when its first EquationItem has itype other
            // than 255 and ivalue other than 65535. Cabinet, module and loop are set to 0 and
            // indice holds the slot number.
            for (int j = 0; j < 256; j++)
            {
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[j].EquationItem[0].itype != 255) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[j].EquationItem[0].ivalue != 65535)
                    )
                {

                    IngressoUscite tmp = new IngressoUscite();
                    tmp.cabinet = 0;
                    tmp.loopModulo = 0;
                    tmp.loopOnModulo = 0;
                    tmp.indice = j;
                    tmp.tipo = 7;
                    Ingresso.Add(tmp);

                }
            }
        }
        /// <summary>
        /// Empties Uscite and refills it by the same walk as CaricaIngressi over loop devices, NAC,
        /// 16IO, relay and PSU boards. Each enrolled extinguishing board then adds one tipo 27
        /// entry instead of the seven input entries, and equations are not scanned. As with inputs,
        /// each entry's position becomes the Tag of its listOut row.
        /// </summary>
        public void CaricaUscite()
        {
            Uscite.Clear();

            for (int j = 0; j < 8; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        for (int s = 0; s < 241; s++)
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[s].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                IngressoUscite tmp = new IngressoUscite();
                                tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].BoardCfg.SLot;
                                tmp.loopModulo = j;
                                tmp.loopOnModulo = i;
                                tmp.indice = s;
                                tmp.tipo = 1;
                                tmp.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Type;
                                tmp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[s].CommonLinePrg.Type;
                                Uscite.Add(tmp);

                            }
                        }
                    }
                }




            }

            // As in CaricaIngressi, all four outputs of each enrolled NAC board are listed without
            // a per-output test.
            for (int j = 0; j < 16; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 4; s++)
                    {

                        IngressoUscite tmp = new IngressoUscite();
                        tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[j].BoardCfg.SLot;
                        tmp.loopModulo = j;
                        tmp.loopOnModulo = 0;
                        tmp.indice = s;
                        tmp.tipo = 2;
                        Uscite.Add(tmp);

                    }


                }
            }


            for (int j = 0; j < 4; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 4; s++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].LinePrg[s].Flags.Enrolled, 4))
                        {
                            IngressoUscite tmp = new IngressoUscite();
                            tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].BoardCfg.SLot;
                            tmp.loopModulo = j;
                            tmp.loopOnModulo = 0;
                            tmp.indice = s;
                            tmp.tipo = 4;
                            Uscite.Add(tmp);
                        }

                    }


                }
            }


            for (int j = 0; j < 16; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 4; s++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].RelePrg[s].Flags.Enrolled, 4))
                        {
                            IngressoUscite tmp = new IngressoUscite();
                            tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.SLot;
                            tmp.loopModulo = j;
                            tmp.loopOnModulo = 0;
                            tmp.indice = s;
                            tmp.tipo = 3;
                            Uscite.Add(tmp);
                        }

                    }


                }
            }


            for (int j = 0; j < 4; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 3; s++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].NacPrg[s].CommonLinePrg.Flags.Enrolled, 4))
                        {
                            IngressoUscite tmp = new IngressoUscite();
                            tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.SLot;
                            tmp.loopModulo = j;
                            tmp.loopOnModulo = 0;
                            tmp.indice = s;
                            tmp.tipo = 5;
                            Uscite.Add(tmp);
                        }


                    }

                }


            }





            for (int j = 0; j < 16; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int s = 0; s < 4; s++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].RelePrg[s].Flags.Enrolled, 4))
                        {
                            IngressoUscite tmp = new IngressoUscite();
                            tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.SLot;
                            tmp.loopModulo = j;
                            tmp.loopOnModulo = 0;
                            tmp.indice = s;
                            tmp.tipo = 3;
                            Uscite.Add(tmp);
                        }
                    }


                }
            }


            // One entry per enrolled extinguishing board, with tipo 27 and indice 0.
            for (int j = 0; j < 24; j++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    IngressoUscite tmp = new IngressoUscite();
                    tmp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot;
                    tmp.loopModulo = j;
                    tmp.loopOnModulo = 0;
                    tmp.indice = 0;
                    tmp.tipo = 27;
                    Uscite.Add(tmp);

                }


            }



        }

        /// <summary>
        /// Order matters here. myGruppo must be set from _A[9] before anything indexes Gruppi or
        /// MyGrupList, and each candidate list must be scanned before the ListView that reads it is
        /// filled.
        /// </summary>
        private void ucAssegnaZone_Load(object sender, EventArgs e)
        {

            myGruppo = _A[9];
            // Gruppi supplies the label shown in lblLabel. myGruppo must be a valid index both
            // there and in MyGrupList.
            lblLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[myGruppo].Label;
            CaricaIngressi();
            
            // Reads Ingresso, which was filled on the line above. Calling it earlier would show an
            // empty list and leave no Tags to match.
            caricaListViewIngressoPresenti(ref listIn);
            CaricaUscite();
            caricaListViewUscitePresenti(ref listOut);
            // Setting Checked raises rdbAll_CheckedChanged through the designer wiring. With
            // ObjectToAssignZona at 1 that handler does nothing.
            rdbZona.Checked = true;
            // Adds the point handed over in _Main.pubCommnLine, if there is one, before both
            // member lists are redrawn from the updated group.
            AggiungiIngressoUscitaSingolo();
            caricaListViewIngressoAssegnati(ref listPuntiIn);
            caricaListViewUsciteAssegnati(ref listPuntOut);

        }

        /// <summary>
        /// Clears the given ListView and adds one row per Uscite entry, in list order. Each row's
        /// Tag is a running counter, so row n carries "n" and maps back to Uscite[n]. That holds
        /// because every tipo CaricaUscite produces (1, 2, 3, 4, 5, 27) has a branch here. Labels
        /// are built from indice, loop and the module index.
        /// </summary>
        public void caricaListViewUscitePresenti(ref ListView myList)
        {
            // ListView.Clear removes items and columns, and the groups are cleared by a separate
            // call.
            myList.Clear();
            myList.Groups.Clear();

            // Icon indexes used below refer to imgLST_Talmenex_H: 14 NAC, 15 relay, 16 16IO, 17
            // equation, 18 extinguishing, 19 PSU. For loop devices the class returned by
            // DeterminaClasseTipo picks the icon: class 1 uses 0, class 5 uses 6, class 6 uses 3,
            // and any other class uses 7.
            myList.LargeImageList = imgLST_Inim_H;

            // Running Tag value that advances only when a row is added.
            int indiceVett = 0;

            foreach (IngressoUscite asz in Uscite)
            {
                // Loop devices take their icon from the class DeterminaClasseTipo computes from
                // device type and loop protocol, both converted to byte. A numeric value outside 0
                // to 255 makes Convert.ToByte throw OverflowException.
                if (asz.tipo == 1)
                {
                    switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(asz.tipoDevice), Convert.ToByte(asz.protocollo)))
                    {
                        case 1:

                            myList.Items.Add("_Device " + asz.indice.ToString() + " Loop " + asz.loopOnModulo.ToString() + " Modulo" + asz.loopModulo.ToString(), 0);
                            // Count - 1 addresses the row just added.
                            myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                            indiceVett++;
                            break;
                        case 5:

                            myList.Items.Add("_Device " + asz.indice.ToString() + " Loop " + asz.loopOnModulo.ToString() + " Modulo" + asz.loopModulo.ToString(), 6);
                            myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                            indiceVett++;
                            break;
                        case 6:

                            myList.Items.Add("_Device " + asz.indice.ToString() + " Loop " + asz.loopOnModulo.ToString() + " Modulo" + asz.loopModulo.ToString(), 3);
                            myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                            indiceVett++;
                            break;
                        default:
                            myList.Items.Add("_Device " + asz.indice.ToString() + " Loop " + asz.loopOnModulo.ToString() + " Modulo" + asz.loopModulo.ToString(), 7);
                            myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                            indiceVett++;
                            break;
                    }

                }
                if (asz.tipo == 2)
                {
                    myList.Items.Add("_Nac " + asz.indice.ToString() + " Modulo" + asz.loopModulo.ToString(), 14);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }

                if (asz.tipo == 3)
                {
                    myList.Items.Add("_Rele " + asz.indice.ToString() + " Modulo" + asz.loopModulo.ToString(), 15);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }

                if (asz.tipo == 4)
                {
                    myList.Items.Add("_16IO " + asz.indice.ToString() + " Modulo" + asz.loopModulo.ToString(), 16);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (asz.tipo == 5)
                {
                    myList.Items.Add("_PSU " + asz.indice.ToString() + " Modulo" + asz.loopModulo.ToString(), 19);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (asz.tipo == 27)
                {
                    myList.Items.Add("_GroupToExt" + asz.indice.ToString() + " Modulo" + asz.loopModulo.ToString(), 18);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
            }
        }
        /// <summary>
        /// Redraws the given list from MyGrupList[myGruppo].GroupOUT and adds nothing when GroupOUT
        /// is null. Each row's Tag counts the rows added before it; EliminaIngressoUscita and
        /// listPuntOut_MouseDoubleClick read it back as a position in GroupOUT.
        /// </summary>
        public void caricaListViewUsciteAssegnati(ref ListView myList)
        {

            // Clearing listOut's selection here means each redraw of the members also resets the
            // candidate selection. AggiungiIngressoUscita therefore reads listOut before it calls
            // this method.
            foreach (ListViewItem item in listOut.Items)
            {
                if (item.Selected)
                    item.Selected = false;
            }
            myList.Clear();
            myList.Groups.Clear();

            // The designer already uses this image list as SmallImageList; setting it as
            // LargeImageList too gives icons in the large-icon view.
            myList.LargeImageList = imgLST_Inim_H;

            int indiceVett = 0;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT != null)
            {
                // index is the row that receives the Tag. It starts at the count of the cleared
                // list, 0, and advances once per GroupOUT entry.
                int index = myList.Items.Count;
                foreach (AnchiseGeneral.T_GroupList_OUT asz in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {

                    if (asz.A_tipo_OUT == 1)
                    {
                        switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(asz.commontype_OUT), Convert.ToByte(asz.protocollo_OUT)))
                        {
                            case 1:

                                myList.Items.Add("_Device " + asz.indice_OUT.ToString() + " Loop " + asz.Loop_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 0);
                                myList.Items[index].Tag = indiceVett.ToString();
                                indiceVett++;
                                break;
                            case 5:

                                myList.Items.Add("_Device " + asz.indice_OUT.ToString() + " Loop " + asz.Loop_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 6);
                                myList.Items[index].Tag = indiceVett.ToString();
                                indiceVett++;
                                break;
                            case 6:

                                myList.Items.Add("_Device " + asz.indice_OUT.ToString() + " Loop " + asz.Loop_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 3);
                                myList.Items[index].Tag = indiceVett.ToString();
                                indiceVett++;
                                break;
                            default:
                                myList.Items.Add("_Device " + asz.indice_OUT.ToString() + " Loop " + asz.Loop_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 7);
                                myList.Items[index].Tag = indiceVett.ToString();
                                indiceVett++;
                                break;
                        }

                    }
                    else
                        if (asz.A_tipo_OUT == 2)
                    {
                        // Types 2 to 5 are tested in an else chain that follows the loop-device
                        // case.
                        myList.Items.Add("_Nac " + asz.indice_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 14);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }
                    else
                        if (asz.A_tipo_OUT == 3)
                    {
                        myList.Items.Add("_Rele " + asz.indice_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 15);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }
                    else
                            if (asz.A_tipo_OUT == 4)
                    {
                        myList.Items.Add("_16IO " + asz.indice_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 16);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }
                    else
                                if (asz.A_tipo_OUT == 5)
                    {
                        myList.Items.Add("_PSU " + asz.indice_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 19);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }

                    // Tipo 27, the extinguishing output, is tested on its own after the chain. It
                    // matches none of the earlier tests, so each entry adds at most one row.
                    if (asz.A_tipo_OUT == 27)
                    {
                        myList.Items.Add("_GroupToExt " + asz.indice_OUT.ToString() + " Modulo" + asz.Modulo_OUT.ToString(), 18);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;

                    }

                    index++;
                }
            }


        }


        /// <summary>
        /// Same scheme as caricaListViewUscitePresenti, fed from Ingresso. Every tipo
        /// CaricaIngressi produces (1 to 5, 7, 20 to 26) has a branch, so row n's Tag is "n" and
        /// selects Ingresso[n]. The seven extinguishing tipos share one icon and differ only in
        /// their label prefix. Equations show only their slot number.
        /// </summary>
        public void caricaListViewIngressoPresenti(ref ListView myList)
        {
            myList.Clear();
            myList.Groups.Clear();

            myList.LargeImageList = imgLST_Inim_H;

            int indiceVett = 0;

            foreach (IngressoUscite dev in Ingresso)
            {
                if (dev.tipo == 1)
                {
                    switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(dev.tipoDevice), Convert.ToByte(dev.protocollo)))
                    {
                        case 1:

                            myList.Items.Add("_Device " + dev.indice.ToString() + " Loop " + dev.loopOnModulo.ToString() + " Modulo" + dev.loopModulo.ToString(), 0);
                            myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                            indiceVett++;
                            break;
                        case 5:

                            myList.Items.Add("_Device " + dev.indice.ToString() + " Loop " + dev.loopOnModulo.ToString() + " Modulo" + dev.loopModulo.ToString(), 6);
                            myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                            indiceVett++;
                            break;
                        case 6:

                            myList.Items.Add("_Device " + dev.indice.ToString() + " Loop " + dev.loopOnModulo.ToString() + " Modulo" + dev.loopModulo.ToString(), 3);
                            myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                            indiceVett++;
                            break;
                        default:
                            myList.Items.Add("_Device " + dev.indice.ToString() + " Loop " + dev.loopOnModulo.ToString() + " Modulo" + dev.loopModulo.ToString(), 7);
                            myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                            indiceVett++;
                            break;
                    }

               }

                if (dev.tipo == 2)
                {
                    myList.Items.Add("_Nac " + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 14);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }

                if (dev.tipo == 3)
                {
                    myList.Items.Add("_Rele " + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 15);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }

                if (dev.tipo == 4)
                {
                    myList.Items.Add("_16IO " + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 16);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (dev.tipo == 5)
                {
                    myList.Items.Add("_PSU " + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 19);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                // These labels have no space before the number. Example: indice 0 on board 3 reads
                // "_GroupByExt0 Modulo3".
                if (dev.tipo == 20)
                {
                    myList.Items.Add("_GroupByExt" + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 18);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (dev.tipo == 21)
                {
                    myList.Items.Add("_GroupByPreExt" + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 18);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (dev.tipo == 22)
                {
                    myList.Items.Add("_GroupByAutoExt" + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 18);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (dev.tipo == 23)
                {
                    myList.Items.Add("_GroupByManualExt" + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 18);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (dev.tipo == 24)
                {
                    myList.Items.Add("_GroupByManualStop" + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 18);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (dev.tipo == 25)
                {
                    myList.Items.Add("_GroupByExternalStop" + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 18);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
                if (dev.tipo == 26)
                {
                    myList.Items.Add("_GroupByFault" + dev.indice.ToString() + " Modulo" + dev.loopModulo.ToString(), 18);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }

                if (dev.tipo == 7)
                {
                    myList.Items.Add("_Equation " + dev.indice.ToString(), 17);
                    myList.Items[(myList.Items.Count - 1)].Tag = indiceVett.ToString();
                    indiceVett++;
                }
            }
        }

        /// <summary>
        /// Redraws the group's input members from GroupIN after clearing listIn's selection. Each
        /// row's Tag is a running counter that EliminaIngressoUscita and
        /// listPuntiIn_MouseDoubleClick read as a GroupIN position. Returns the number of rows
        /// added, or 0 when nothing is drawn. Example: a GroupIN holding a relay and an equation
        /// gives rows tagged "0" and "1" and returns 2.
        /// </summary>
        public int caricaListViewIngressoAssegnati(ref ListView myList)
        {
            int indiceVett;
            foreach (ListViewItem item in listIn.Items)
            {
                if (item.Selected)
                    item.Selected = false;
            }
            myList.Clear();
            myList.Groups.Clear();

            myList.LargeImageList = imgLST_Inim_H;
            indiceVett = 0;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupIN != null)
        
            {
                int index = myList.Items.Count;
                foreach (AnchiseGeneral.T_GroupList_IN asz in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                {

                    // Each tipo is tested in its own if. The codes are distinct, so one entry adds
                    // at most one row.
                    if (asz.A_tipo_IN == 1)
                    {
                        switch (AnchiseGeneral.DeterminaClasseTipo(Convert.ToByte(asz.commontype_IN), Convert.ToByte(asz.protocollo_IN)))
                        {
                            case 1:

                                myList.Items.Add("_Device " + asz.indice_IN.ToString() + " Loop " + asz.Loop_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 0);
                                myList.Items[index].Tag = indiceVett.ToString();
                                indiceVett++;
                                break;
                            case 5:

                                myList.Items.Add("_Device " + asz.indice_IN.ToString() + " Loop " + asz.Loop_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 6);
                                myList.Items[index].Tag = indiceVett.ToString();
                                indiceVett++;
                                break;
                            case 6:

                                myList.Items.Add("_Device " + asz.indice_IN.ToString() + " Loop " + asz.Loop_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 3);
                                myList.Items[index].Tag = indiceVett.ToString();
                                indiceVett++;
                                break;
                            default:
                                myList.Items.Add("_Device " + asz.indice_IN.ToString() + " Loop " + asz.Loop_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 7);
                                myList.Items[index].Tag = indiceVett.ToString();
                                indiceVett++;
                                break;
                        }

                    }


                    if (asz.A_tipo_IN == 2)
                    {
                        myList.Items.Add("_Nac " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 14);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }


                    if (asz.A_tipo_IN == 3)
                    {
                        myList.Items.Add("_Rele " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 15);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }


                    if (asz.A_tipo_IN == 4)
                    {
                        myList.Items.Add("_16IO " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 16);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }


                    if (asz.A_tipo_IN == 5)
                    {
                        myList.Items.Add("_PSU " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 19);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }

                    if (asz.A_tipo_IN == 20 )
                    {
                        myList.Items.Add("_GroupByExt " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 18);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;

                    }
                    if (asz.A_tipo_IN == 21 )
                    {
                        myList.Items.Add("_GroupByPreExt " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 18);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;

                    }

                    if (asz.A_tipo_IN == 22 )
                    {
                        myList.Items.Add("_GroupByAutoExt " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 18);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }

                    if (asz.A_tipo_IN == 23 )
                    {
                        myList.Items.Add("_GroupByManualExt " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 18);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;

                    }
                    if (asz.A_tipo_IN == 24 )
                    {
                        myList.Items.Add("_GroupByManualStop " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 18);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }

                    if (asz.A_tipo_IN == 25 )
                    {
                        myList.Items.Add("_GroupByExternalStop " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 18);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }
                    if (asz.A_tipo_IN == 26 )
                    {
                        myList.Items.Add("_GroupByFault " + asz.indice_IN.ToString() + " Modulo" + asz.Modulo_IN.ToString(), 18);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;

                    }

                    if (asz.A_tipo_IN == 7)
                    {
                        myList.Items.Add("_Equation " + asz.indice_IN.ToString(), 17);
                        myList.Items[index].Tag = indiceVett.ToString();
                        indiceVett++;
                    }

                    index++;
                }
            }
            return indiceVett;

        }

        

        /// <summary>
        /// Enables the cabinet, module and loop pickers and their labels only while rdbSelezione is
        /// checked. Checking it selects the first item of each picker; unchecking sets
        /// SelectedIndex to -1 so no value shows. Setting SelectedIndex in code does not raise
        /// SelectionChangeCommitted, so the picker handler is not run from here.
        /// </summary>
        private void mtbSelezione_CheckedChanged(object sender, EventArgs e)
        {
            lblCabinet.Enabled = rdbSelezione.Checked;
            cmbCabinet.Enabled = rdbSelezione.Checked;
            lblModulo.Enabled = rdbSelezione.Checked;
            cmbModulo.Enabled = rdbSelezione.Checked;
            lblLoop.Enabled = rdbSelezione.Checked;
            cmbLoop.Enabled = rdbSelezione.Checked;



            if (rdbSelezione.Checked)
            {



                // Index 0 needs each combo to hold at least one item, otherwise the setter throws.
                // The designer fills all three.
                cmbCabinet.SelectedIndex = 0;
                cmbLoop.SelectedIndex = 0;
                cmbModulo.SelectedIndex = 0;
            }
            else
            {
                cmbCabinet.SelectedIndex = -1;
                cmbLoop.SelectedIndex = -1;
                cmbModulo.SelectedIndex = -1;
            }


            // The branches on ObjectToAssignZona contain no statements. Value 2 returns early,
            // which here has the same effect as falling through.
            if (ObjectToAssignZona == 1)
            {



            }
            else if (ObjectToAssignZona == 2)
            {

                return;
            }
            else if (ObjectToAssignZona == 3)
            {


            }

        }
        /// <summary>
        /// Shared by cmbCabinet, cmbModulo and cmbLoop through the designer wiring. It only
        /// branches on ObjectToAssignZona and takes no action.
        /// </summary>
        private void cmbCabinet_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ObjectToAssignZona == 1)
            {


            }
            else if (ObjectToAssignZona == 2)
            {
                return;
            }
            else if (ObjectToAssignZona == 3)
            {



            }
        }

        /// <summary>
        /// Shared by rdbAll, rdbLiberi and rdbZona. Like the combo handler, it branches on
        /// ObjectToAssignZona without acting.
        /// </summary>
        private void rdbAll_CheckedChanged(object sender, EventArgs e)
        {

            if (ObjectToAssignZona == 1)
            {

            }
            else if (ObjectToAssignZona == 2)
            {

                return;
            }
            else if (ObjectToAssignZona == 3)
            {

            }

        }

        /// <summary>
        /// When a mouse-up leaves nothing selected in listPuntOut, reselects the first row whose
        /// Name equals currentName; Items.Find with false does not search subitems. Nothing happens
        /// when the list is empty, when currentName is null or empty, or when no row matches.
        /// </summary>
        private void lsvPunti_MouseUp(object sender, MouseEventArgs e)
        {
            if (listPuntOut.SelectedItems.Count == 0)
                if (listPuntOut.Items.Count > 0 && !String.IsNullOrEmpty(currentName))
                {
                    ListViewItem[] trovati = listPuntOut.Items.Find(currentName, false);
                    if (trovati.Length > 0)
                        trovati[0].Selected = true;
                }
        }

        /// <summary>
        /// Keeps selectedIndex and currentName in step with a single selection. Zero or several
        /// selected rows leave both unchanged.
        /// </summary>
        private void lsvPunti_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listPuntOut.SelectedItems.Count == 1)
            {
                selectedIndex = listPuntOut.SelectedIndices[0];
                if (currentName != listPuntOut.Items[selectedIndex].Name)


                currentName = listPuntOut.Items[selectedIndex].Name;
            }
        }
       /// <summary>
       /// Adds every selected candidate of both listIn and listOut to the current group in one
       /// call.
       /// </summary>
       private void btnAdd_Click(object sender, EventArgs e)
        {

           


            AggiungiIngressoUscita();
        }

        /// <summary>
        /// Adds the single point that the main form left in pubCommnLine to the current group: to
        /// GroupIN when InOut is 0, to GroupOUT when it is 1. When indice is -1 or 255, nothing is
        /// added and neither list is redrawn here. An entry equal to one already in the group is
        /// not added again. Outputs go through the same move out of group 0 as in
        /// AggiungiIngressoUscita.
        /// </summary>
        public void AggiungiIngressoUscitaSingolo()
        {
           
            if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 255 && InOut == 0)
            {
               
                // The new entry takes tipo, module index, loop, indice, protocol and device type
                // from the point. The panel comes from _A[1], not from the point.
                IngressoUscite asz = (_Main.pubCommnLine);
                AnchiseGeneral.T_GroupList_IN dev;
                dev = new AnchiseGeneral.T_GroupList_IN();
                dev.A_panel_IN = _A[1];
                dev.A_tipo_IN = asz.tipo;
                dev.Loop_IN = asz.loopOnModulo;
                dev.Modulo_IN = asz.loopModulo;
                dev.indice_IN = asz.indice;
                dev.protocollo_IN = asz.protocollo;
                dev.commontype_IN = asz.tipoDevice;

                // Linear scan of the group using Equals. The new entry is appended only when no
                // equal one is found.
                bool esiste = false;
                foreach (AnchiseGeneral.T_GroupList_IN tmp in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                    if (tmp.Equals(dev))
                    {
                        esiste = true;
                        break;
                    }
                if (!esiste)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(dev);
              

                caricaListViewIngressoAssegnati(ref listPuntiIn);
            }

            if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 255 && InOut == 1)
            {
                IngressoUscite asz = ( _Main.pubCommnLine);
                AnchiseGeneral.T_GroupList_OUT dev;
                dev = new AnchiseGeneral.T_GroupList_OUT();
                dev.A_panel_OUT = _A[1];
                dev.A_tipo_OUT = asz.tipo;
                dev.Loop_OUT = asz.loopOnModulo;
                dev.Modulo_OUT = asz.loopModulo;
                dev.indice_OUT = asz.indice;
                dev.protocollo_OUT = asz.protocollo;
                dev.commontype_OUT = asz.tipoDevice;

                bool esiste = false;
                List<int> gruppo_device = new List<int>();

                // Collects every group, from 0 to 999, that already holds an output entry equal to
                // dev.
                trovaGruppiUscitePresente(ref gruppo_device, dev);

                // An output found only in group 0 is taken out of group 0 before it joins the
                // current group, so it moves rather than being shared. Example: output only in
                // group 0 and myGruppo 4 gives gruppo_device [0]; group 0 loses it and group 4
                // gains it. If the output also sits in another group, the count is 2 and group 0
                // keeps it.
                if (gruppo_device.Count == 1)
                    if (gruppo_device[0] == 0)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupOUT.Remove(dev);

                foreach (AnchiseGeneral.T_GroupList_OUT tmp in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                    if (tmp.Equals(dev))
                    {
                        esiste = true;
                        break;
                    }
                if (!esiste)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(dev);

                caricaListViewUsciteAssegnati(ref listPuntOut);
            }

        }

        /// <summary>
        /// For each selected listIn row, builds a T_GroupList_IN from Ingresso[Tag] and appends it
        /// to GroupIN unless an equal entry exists, then redraws listPuntiIn. Selected listOut rows
        /// follow the same path from Uscite into GroupOUT, including the move out of group 0, and
        /// listPuntOut is then redrawn. Row Tags must still match the current positions in Ingresso
        /// and Uscite. If either list is rescanned, its ListView must be refilled before adding.
        /// </summary>
        public void AggiungiIngressoUscita()
        {
            foreach (ListViewItem item in listIn.Items)
            {
                if (item.Selected)
                {
                    // Convert.ToInt32 parses the Tag string written by
                    // caricaListViewIngressoPresenti.
                    IngressoUscite asz = Ingresso[Convert.ToInt32(item.Tag)];
                    AnchiseGeneral.T_GroupList_IN dev;
                    dev = new AnchiseGeneral.T_GroupList_IN();
                    dev.A_panel_IN = _A[1];
                    dev.A_tipo_IN = asz.tipo;
                    dev.Loop_IN = asz.loopOnModulo;
                    dev.Modulo_IN = asz.loopModulo;
                    dev.indice_IN = asz.indice;
                    dev.protocollo_IN = asz.protocollo;
                    dev.commontype_IN = asz.tipoDevice;

                    bool esiste = false;
                    foreach (AnchiseGeneral.T_GroupList_IN tmp in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
                        if (tmp.Equals(dev))
                        {
                            esiste = true;
                            break;
                        }
                    if (!esiste)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Add(dev);

                }
            }
            // Redrawing between the two passes clears only listIn's selection, so listOut's
            // selection is still there to be read below.
            caricaListViewIngressoAssegnati(ref listPuntiIn);

            foreach (ListViewItem item in listOut.Items)
            {
                if (item.Selected)
                {
                    IngressoUscite asz = Uscite [Convert.ToInt32(item.Tag)];
                    AnchiseGeneral.T_GroupList_OUT dev;
                    dev = new AnchiseGeneral.T_GroupList_OUT();
                    dev.A_panel_OUT = _A[1];
                    dev.A_tipo_OUT = asz.tipo;
                    dev.Loop_OUT = asz.loopOnModulo;
                    dev.Modulo_OUT = asz.loopModulo;
                    dev.indice_OUT = asz.indice;
                    dev.protocollo_OUT = asz.protocollo;
                    dev.commontype_OUT = asz.tipoDevice;

                    bool esiste = false;
                    List<int>gruppo_device = new List<int>();

                    trovaGruppiUscitePresente(ref gruppo_device, dev);

                    // When the current group is 0 itself, the entry is removed here and then
                    // appended again by the test below, so it moves to the end of group 0's list.
                    if (gruppo_device.Count == 1)
                        if (gruppo_device[0] == 0)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupOUT.Remove(dev);
                    foreach (AnchiseGeneral.T_GroupList_OUT tmp in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                        if (tmp.Equals(dev))
                        {
                            esiste = true;
                            break;
                        }
                    if (!esiste)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(dev);

                }
            }
            caricaListViewUsciteAssegnati(ref listPuntOut);



        }

        /// <summary>
        /// Clears uscitaInGruppi, then adds the index of each group in MyGrupList[0..999] that
        /// holds an entry equal to elem. Each group is added at most once because the inner scan
        /// stops at the first match. MyGrupList needs at least 1000 entries, each with a GroupOUT
        /// to enumerate. Example: elem present in groups 0 and 7 gives [0, 7].
        /// </summary>
        private void trovaGruppiUscitePresente(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();
            for (int i = 0; i < 1000; i++)
            {
                foreach (AnchiseGeneral.T_GroupList_OUT tmp in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT)
                    if (tmp.Equals(elem))
                    {
                        uscitaInGruppi.Add(i);
                        break;
                    }
            }
        }

        /// <summary>
        /// Removes the selected members of the current group, inputs first. If any listPuntiIn row
        /// was selected, only inputs are handled, and the method returns after redrawing
        /// listPuntiIn; otherwise the selected listPuntOut rows are removed. Each removal takes two
        /// passes: entries are first marked with tipo -1 in place, then the unmarked entries are
        /// copied into a new list that replaces the group's list. Marking in place keeps positions
        /// stable, so each collected Tag still points at the entry it was drawn from.
        /// </summary>
        public void EliminaIngressoUscita()
        {
            List<int> rem_indice = new List<int>();
            foreach (ListViewItem item in listPuntiIn.Items)
            {
                if (item.Selected)
                {

            
                        // The Tag is the entry's position in GroupIN as drawn by
                        // caricaListViewIngressoAssegnati.
                        rem_indice.Add(Convert.ToInt32(item.Tag));
              

                }
            }

            foreach (int index in rem_indice)
            {
                AnchiseGeneral.T_GroupList_IN tmp = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN[index];
                // Sets the device's InputGroups field to 65535, picking the record by entry type.
                // Extinguishing entries (20 to 26) and other codes change only the group list.
                switch (tmp.A_tipo_IN)
                {
                    case 1:
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[tmp.Modulo_IN].LoopPrg[tmp.Loop_IN].Device[tmp.indice_IN].CommonLinePrg.InputGroups = 65535;
                        break;
                    case 2:
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[tmp.Modulo_IN].NacPrg[tmp.indice_IN].CommonLinePrg.InputGroups = 65535;
                        break;
                    case 3:
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[tmp.Modulo_IN].RelePrg[tmp.indice_IN].InputGroups = 65535;
                        break;
                    case 4:
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[tmp.Modulo_IN].LinePrg[tmp.indice_IN].InputGroups = 65535;
                        break;
                    case 5:
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[tmp.Modulo_IN].NacPrg[tmp.indice_IN].CommonLinePrg.InputGroups = 65535;
                        break;
                    case 7:
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[tmp.indice_IN].InputGroups = 65535;
                        break;
                    case 10:
                        break;
                    default:
                        break;
                }
                // The marked copy is written back by RemoveAt and Insert at the same index, so it
                // sits exactly where the original was.
                tmp.A_tipo_IN = -1;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.RemoveAt(index);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Insert(index, tmp);
            }

            // Keeps every entry not marked -1, in its original order.
            List<AnchiseGeneral.T_GroupList_IN> tmp2 = new List<AnchiseGeneral.T_GroupList_IN>();
            foreach (AnchiseGeneral.T_GroupList_IN tmp3 in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN)
            {
                if (tmp3.A_tipo_IN != -1) tmp2.Add(tmp3);
            }

            // Clear empties the old list object before the new list is assigned, so anything else
            // still holding that object sees it empty.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN.Clear();
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN = tmp2;


            caricaListViewIngressoAssegnati(ref listPuntiIn);



            // Inputs and outputs are never removed in the same call. When rows are selected in
            // both lists, only the inputs are removed.
            if (rem_indice.Count > 0) return;
            foreach (ListViewItem item in listPuntOut.Items)
            {
                if (item.Selected)
                {

                    rem_indice.Add(Convert.ToInt32(item.Tag));
                   
                }
            }
   
            // For each selected output, counts the groups that hold it; this happens before it is
            // removed here. When only one group holds it, the user is asked whether to hand it to
            // group 0. Yes appends it to group 0 and sets the device's OutputGroup to 0; No sets
            // OutputGroup to 65535. When two or more groups hold it, there is no prompt and no
            // device field changes. In every case it leaves the current group.
            foreach (int index in rem_indice)
            {
                AnchiseGeneral.T_GroupList_OUT tmp = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT[index];
                List<int> gruppo_device = new List<int>();

                trovaGruppiUscitePresente(ref gruppo_device, tmp);

                // The else below belongs to this MessageBox test, not to the count test above. The
                // No branch therefore runs only when exactly one group held the output.
                if (gruppo_device.Count == 1)
                    if ( DialogResult.Yes == MessageBox.Show("_Attenzione la seguente uscita non fa parte di nessun gruppo!" + Environment.NewLine + "Premere Si: per assegnare al gruppo " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[0].Label, "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        { 
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[0].GroupOUT.Add(tmp);

                        // Tipo 27 has no case in either switch, so an extinguishing output changes
                        // no device field.
                        switch (tmp.A_tipo_OUT)
                        {
                            case 1:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[tmp.Modulo_OUT].LoopPrg[tmp.Loop_OUT].Device[tmp.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                break;
                            case 2:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[tmp.Modulo_OUT].NacPrg[tmp.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                break;
                            case 3:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[tmp.Modulo_OUT].RelePrg[tmp.indice_OUT].OutputGroup = 0;
                                break;
                            case 4:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[tmp.Modulo_OUT].LinePrg[tmp.indice_OUT].OutputGroup = 0;
                                break;
                            case 5:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[tmp.Modulo_OUT].NacPrg[tmp.indice_OUT].CommonLinePrg.OutputGroup = 0;
                                break;
                        }
                    }
                    else
                        switch (tmp.A_tipo_OUT)
                        {
                            case 1:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[tmp.Modulo_OUT].LoopPrg[tmp.Loop_OUT].Device[tmp.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                break;
                            case 2:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[tmp.Modulo_OUT].NacPrg[tmp.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                break;
                            case 3:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[tmp.Modulo_OUT].RelePrg[tmp.indice_OUT].OutputGroup = 65535;
                                break;
                            case 4:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[tmp.Modulo_OUT].LinePrg[tmp.indice_OUT].OutputGroup = 65535;
                                break;
                            case 5:
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[tmp.Modulo_OUT].NacPrg[tmp.indice_OUT].CommonLinePrg.OutputGroup = 65535;
                                break;
                            case 7:
                                break;
                            case 10:
                                break;
                        }
                    // Marked for the filtering pass below, whatever the user answered.
                    tmp.A_tipo_OUT = -1;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.RemoveAt(index);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Insert(index, tmp);
            }

            // Rebuilds GroupOUT without the marked entries, keeping their order, then redraws
            // listPuntOut, which also clears listOut's selection.
            List<AnchiseGeneral.T_GroupList_OUT> tmp5 = new List<AnchiseGeneral.T_GroupList_OUT>();
            foreach (AnchiseGeneral.T_GroupList_OUT tmp6 in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
            {
                if (tmp6.A_tipo_OUT != -1) tmp5.Add(tmp6);
            }

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Clear();
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT = tmp5;


            caricaListViewUsciteAssegnati(ref listPuntOut);
        }

        /// <summary>
        /// Removes the selected group members through EliminaIngressoUscita.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            EliminaIngressoUscita();
        }

        /// <summary>
        /// Shared by rdbPunti, rdbNac and rdbTimer. It has no statements, so switching among them
        /// changes nothing else.
        /// </summary>
        private void rdbPunti_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lsvIn_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the editor of the first selected input member. Its Tag picks the GroupIN entry,
        /// whose fields are copied into _A, and the main form is then asked for the control that
        /// matches the entry's type. Types other than 1 to 5 and 7 only update _A.
        /// </summary>
        private void listPuntiIn_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // If no row is selected the loop finds nothing, and the fields of this newly
            // constructed entry are what get copied into _A.
            AnchiseGeneral.T_GroupList_IN failure = new AnchiseGeneral.T_GroupList_IN();
            foreach (ListViewItem item in listPuntiIn.Items)
            {
                if (item.Selected)
                {
                  
                        failure =_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupIN[Convert.ToInt32(item.Tag)];
                        break;
              

                }
            }

            // These writes change the shared _A array. The module index fills both _A[2] and
            // _A[3], and this control's later lookups through _A[1] use the panel taken from the
            // entry.
            _A[1] = failure.A_panel_IN;
            _A[2] = failure.Modulo_IN;
            _A[3] = failure.Modulo_IN;
            _A[4] = failure.Loop_IN;
            _A[8] = failure.indice_IN;
         
            switch (failure.A_tipo_IN)
            {
                case 1:
               
                        // If the path already ends with this control's name, that last entry is
                        // removed before AggiungiControl runs. Example: a path ending in "ucLoop"
                        // loses that entry, while any other ending is left as is. Last() throws
                        // InvalidOperationException on an empty path.
                        if (_Main.percorso.Last() == "ucLoop") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucLoop", "", _A, false);
         
                    break;
                case 2:
                    
                        if (_Main.percorso.Last() == "ucNac") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucNac", "", _A, false);
               
                    break;
                case 3:
                   
                        if (_Main.percorso.Last() == "ucRele") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucRele", "", _A, false);
           
                    break;
                case 4:
              
                        if (_Main.percorso.Last() == "ucIO16") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucIO16", "", _A, false);
               
                    break;
                case 5:
               
                        if (_Main.percorso.Last() == "ucPsu") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucPsu", "", _A, false);
                
                    break;
                case 7:
                      

                    if (_Main.percorso.Last() == "ucEquation") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                    _Main.AggiungiControl("ucEquation", "", _A, false);
                    break;
              
                default:
                    break;

            }
        }

        /// <summary>
        /// Same navigation for output members read from GroupOUT. There is no equation case here,
        /// so tipo 7 and tipo 27 entries only update _A.
        /// </summary>
        private void listPuntOut_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            AnchiseGeneral.T_GroupList_OUT failure = new AnchiseGeneral.T_GroupList_OUT();
            foreach (ListViewItem item in listPuntOut.Items)
            {
                if (item.Selected)
                {

        failure = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT[Convert.ToInt32(item.Tag)];
                     break;
                 

                }
            }

            // As for inputs, _A[1] is replaced by the entry's panel and the module index fills
            // both _A[2] and _A[3].
            _A[1] = failure.A_panel_OUT;
            _A[2] = failure.Modulo_OUT;
            _A[3] = failure.Modulo_OUT;
            _A[4] = failure.Loop_OUT;
            _A[8] = failure.indice_OUT;
        

            switch (failure.A_tipo_OUT)
            {
                case 1:
               
                        if (_Main.percorso.Last() == "ucLoop") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucLoop", "", _A, false);
                 
                    break;
                case 2:
                  
                        if (_Main.percorso.Last() == "ucNac") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucNac", "", _A, false);
                
                    break;
                case 3:
                 
                        if (_Main.percorso.Last() == "ucRele") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucRele", "", _A, false);
                   
                    break;
                case 4:
            
                        if (_Main.percorso.Last() == "ucIO16") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucIO16", "", _A, false);
                 
                    break;
                case 5:
                

                        if (_Main.percorso.Last() == "ucPsu") _Main.percorso.RemoveAt(_Main.percorso.Count - 1);
                        _Main.AggiungiControl("ucPsu", "", _A, false);
       
                    break;

                default:
                    break;

            }
        }
    }
}
