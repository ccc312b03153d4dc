/*
 * Edits the audio zones of one node: a grid whose rows are zones and whose image columns are the
 * enrolled amplifier boards, plus a panel holding each zone's four scenarios, each with a panel
 * and a message for three message kinds. The constructor counts enrolled boards, builds the grid
 * from the node's zone count and board assignments, fills the panel combos and keeps a snapshot of
 * the zones in AudioZone. Some edits go straight to _Ram_Globale (label edits, scenario OK or
 * switch), while grid ticks reach it only through FormToStruct. When the handle is destroyed, the
 * grid is saved and the snapshot is compared with the live data to flag changes. The snapshot is
 * then refreshed and copied to every present node of the cluster.
 */
namespace PanelAnchise
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using static PanelAnchise.AnchiseGeneral;
    using System.Xml.Serialization;

    public partial class ucZoneAudio : UserControl
    {
        /// <summary>
        /// Main form, used for shared data at construction and for navigation in btnBord_Click,
        /// which appends to its percorso list and calls AggiungiControl.
        /// </summary>
        public FormMain _Main;

        /// <summary>
        /// Live configuration that every read and write goes to; the zones edited here are
        /// LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Index array from the caller: slot 0 indexes LanCluster and slot 1 indexes Nodo.
        /// btnBord_Click writes the zero-based board index into slot 3 and then passes the same
        /// array on.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// When true, OnHandleDestroyed writes the grid back and copies the zones to the other
        /// nodes; when false the control closes without either step.
        /// </summary>
        public bool AggiornaStruttura = true;

        /// <summary>
        /// Replaced in the constructor by the main form's instance; only its StringheGlobali is
        /// read here, for localized text.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        /// <summary>
        /// Count of enrolled boards found by calcolaNumAmp; RiempiGridMatrix adds this many tick
        /// columns, so it must be set before the grid is first built.
        /// </summary>
        public int numAmp = 0;

        /// <summary>
        /// Holds the scenario index (0 to 3) currently shown in the zone panel, not a grid row. It
        /// stays -1 until the panel is first opened, which makes btnOk_Click skip saving.
        /// </summary>
        public int _oldRow = -1;

        /// <summary>
        /// Snapshot of the node's zones filled by ClonaAudioZone; ConfrontaAudioZone compares live
        /// data against it and CopiaAllAudioZone copies it to every present node.
        /// </summary>
        public T_AudioZonePrg[] AudioZone = new T_AudioZonePrg[1000];

        /// <summary>
        /// Scratch values for the four scenarios while several rows are edited together; replaced
        /// by a fresh array each time the multi-row panel opens.
        /// </summary>
        public T_AudioZoneScenario[] AudioZoneScenarioMulti = new T_AudioZoneScenario[4];

        /// <summary>
        /// One flag per scenario and message kind, at scenario*3 plus 0 for evacuation, 1 for alert
        /// and 2 for staff alert; for scenario 3 (index 2) the flags are 6, 7 and 8. A set flag
        /// means that kind was touched in multi-row mode.
        /// </summary>
        public bool[] changeMulti = new bool[12];

        /// <summary>
        /// The steps run in a fixed order: the designer controls must exist before texts and styles
        /// are set, numAmp must be counted before the grid is built, and the snapshot is taken
        /// last. Any exception ends the setup in the empty catch, leaving the later steps undone.
        /// </summary>
        public ucZoneAudio(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            try
            {
                _Ram_Globale = Ram_Globale;
                _A = A;
                _Main = Main;
                _DatiGlobali = _Main._DatiGlobali;
                InitializeComponent();
                ImpostaLingua();
                ImpostaGrafica();
                // Besides counting, calcolaNumAmp shows the enrolled board buttons and hooks their
                // clicks.
                this.numAmp = this.calcolaNumAmp();
                // Setting cmbNum.Value raises ValueChanged, which builds the grid, but only when
                // the new value differs from the current one.
                StructToForm();
                // Called explicitly so the grid is built even when the stored count equals
                // cmbNum's starting value of 0 and no ValueChanged fired. A stored count above
                // cmbNum's Maximum of 1000 throws in StructToForm instead and lands in the catch.
                cmbType_SelectionChangeCommitted(cmbNum, EventArgs.Empty);
                StructToGridAudioZone();
                // Each of the three panel combos gets the same list of panels of cluster _A[0].
                RiempiComboPanel(ref cmbPanelA, Convert.ToByte(_A[0]));
                RiempiComboPanel(ref cmbPanelP, Convert.ToByte(_A[0]));
                RiempiComboPanel(ref cmbPanelE, Convert.ToByte(_A[0]));
                // The snapshot is taken after setup, so ConfrontaAudioZone later flags only
                // changes made while this control is open.
                ClonaAudioZone();
                // The legend shows when zone 0 of the node already carries a non-zero
                // isWriteModify.
                lblLegend.Visible = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[0].isWriteModify);


            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Copies, for zones 0 to MAX_NUM_AUDIO_ZONES minus 1, the label and every scenario's panel
        /// and message for the three kinds from the live node into AudioZone.
        /// </summary>
        public void ClonaAudioZone()
        {
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_AUDIO_ZONES; i++)
            {
                AudioZone[i].Label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label;
                // A new array per zone, so the snapshot never shares its scenario array with the
                // live node.
                AudioZone[i].AudioZoneScenario = new T_AudioZoneScenario[4];

                for (int j = 0; j < 4; j++)
                {
                    AudioZone[i].AudioZoneScenario[j].AlertMessages = new T_AudioMessage();
                    AudioZone[i].AudioZoneScenario[j].EvacuationMessages = new T_AudioMessage();
                    AudioZone[i].AudioZoneScenario[j].StaffAlertMessages = new T_AudioMessage();
                    AudioZone[i].AudioZoneScenario[j].AlertMessages.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].AlertMessages.Panel;
                    AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Panel;
                    AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Panel;
                    AudioZone[i].AudioZoneScenario[j].AlertMessages.Message = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].AlertMessages.Message;
                    AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Message = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Message;
                    AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Message = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Message;

                }

            }
      
        }

        /// <summary>
        /// At the first zone whose label, panel or message differs from the snapshot, sets
        /// isWriteModify to 1 on zone 0 of the node and stops. This method only sets the flag and
        /// never clears it.
        /// </summary>
        public void ConfrontaAudioZone()
        {
            // Starts true and turns false on a mismatch, so false means a difference was found.
            bool isDiff = true;
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_AUDIO_ZONES; i++)
            {
                if(AudioZone[i].Label!=_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label)isDiff = false;
                for (int j = 0; j < 4; j++)
                {
                    // Zones whose snapshot has no scenario array are compared on the label only.
                    if (AudioZone[i].AudioZoneScenario!=null)
                    {

                        if (AudioZone[i].AudioZoneScenario[j].AlertMessages.Panel != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].AlertMessages.Panel) isDiff = false;
                        if (AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Panel != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Panel) isDiff = false;
                        if (AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Panel != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Panel) isDiff = false;
                        if (AudioZone[i].AudioZoneScenario[j].AlertMessages.Message != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].AlertMessages.Message) isDiff = false;
                        if (AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Message != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Message) isDiff = false;
                        if (AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Message != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Message) isDiff = false;

                    }

                }
                // Checked once per zone after all four scenarios, so the scan stops at the zone
                // holding the first difference.
                if(!isDiff)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[0].isWriteModify=1;
                    break;
                }

            }

        }
        /// <summary>
        /// For every present node in cluster _A[0], including this one, copies this node's zone
        /// count and, from the snapshot, each zone's label and the panel and message of all three
        /// kinds in all four scenarios. ClonaAudioZone must run first so that the snapshot holds
        /// the latest edits.
        /// </summary>
        public void CopiaAllAudioZone()
        {
            for (int idp = 0; idp < AnchiseGeneral.MAX_NUM_PANELS; idp++)
            {
                // Nodes not marked present keep their own zones.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[idp].IsPresente)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[idp].SystemZonesNum = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum;
                    
                    for (int i = 0; i < AnchiseGeneral.MAX_NUM_AUDIO_ZONES; i++)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[idp].AudioZone[i].Label = AudioZone[i].Label;
                        for (int j = 0; j < 4; j++)
                        {

                            _Ram_Globale.LanCluster[_A[0]].Nodo[idp].AudioZone[i].AudioZoneScenario[j].AlertMessages.Panel = AudioZone[i].AudioZoneScenario[j].AlertMessages.Panel;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[idp].AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Panel = AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Panel;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[idp].AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Panel = AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Panel;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[idp].AudioZone[i].AudioZoneScenario[j].AlertMessages.Message = AudioZone[i].AudioZoneScenario[j].AlertMessages.Message;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[idp].AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Message = AudioZone[i].AudioZoneScenario[j].EvacuationMessages.Message;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[idp].AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Message = AudioZone[i].AudioZoneScenario[j].StaffAlertMessages.Message;

                        }

                    }

                }

            }


        }

        /// <summary>
        /// Binds cb to a table with an Indice value column and a Descrizione text column. If this
        /// node's Hornet address in the given cluster is 0, the list has one row, with value 0,
        /// naming this node. Otherwise each present node with FPAM_present gets a row valued by its
        /// Hornet address, or by its node index when that address is 0.
        /// </summary>
        public void RiempiComboPanel(ref ComboBox cb,byte cluster)
        {   
            DataSet ds = new DataSet();
            ds.Tables.Add();
            // Both columns are string-typed, so a numeric value such as address 5 is stored as
            // "5".
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);
            object[] val = new object[2];
            if(_Ram_Globale.LanCluster[cluster].Nodo[_A[1]].Hornet.Address==0)
            {
                val = new object[2];
                // Value 0 is read by cmbPanelA_SelectionChangeCommitted as this node (_A[1]).
                val[0] = 0;
                val[1] = _Ram_Globale.LanCluster[cluster].Nodo[_A[1]].PanelFPAMIAS.Label + " ( " + StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 155, true) + ")";
                        
                ds.Tables[0].Rows.Add(val);



            }
            else
            {
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                    {
                        if (_Ram_Globale.LanCluster[cluster].Nodo[i].FPAM_present)
                        {
                            if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0)
                            {
                                val = new object[2];
                                val[0] = _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address;
                                val[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].PanelFPAMIAS.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
                                ds.Tables[0].Rows.Add(val);

                            }
                            else
                            {
                                val = new object[2];
                                val[0] = i;
                                val[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].PanelFPAMIAS.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";

                                ds.Tables[0].Rows.Add(val);


                            }
                            


                        }

                    }

                }

            }

     



            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            


        }
        /// <summary>
        /// Binds cb to the messages of node Panel in cluster _A[0], in this row order: value "255"
        /// with a localized label, then stored audio files as 80 to 139, composed messages 70 to 77
        /// and SD files 10 to 49. Each source is read in its own try, so a failure keeps the rows
        /// already added and still reads the next source.
        /// </summary>
        public void RiempiComboChime(ref ComboBox cb, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);
            object[] val = new object[2];



            val = new object[2];
            val[0] = "255";
            val[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 121, true);

            ds.Tables[0].Rows.Add(val);



            try
            {

            T_FlashMexDescriptor[] _elementiAudio = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].AudioFile;
            for (int i = 0; i < 60; i++)
            {
                // Only flash slots with a start address or a non-zero length are listed; slot 3
                // becomes value 83.
                if (_elementiAudio[i].StartAddress > 0 || _elementiAudio[i].Length != 0)
                {
                    val = new object[2];
                    val[0] = i + 80;
                    val[1] = _elementiAudio[i].Label;
                    ds.Tables[0].Rows.Add(val);
                }

            }

            }
            catch (Exception)
            {

            }
            try
            {

            T_ComposedMexPanelPrg[] _ifameVoce = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IFAMEVACModulePrg.ComposedMexPanelPrg;
            // All eight composed entries are added, whatever their labels: entry 0 is value 70 and
            // entry 7 is 77.
            for (int i = 70; i < 78; i++)
            {

                val = new object[2];
                val[0] = i;
                val[1] = _ifameVoce[i - 70].Label;
                ds.Tables[0].Rows.Add(val);

            }


            }
            catch (Exception)
            {
            }

            try
            {

            T_SdMexDescriptor[] _elementiSDAudio = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].SdAudioFile;

            // All 40 SD entries are listed regardless of content; entry 0 is value 10 and entry 39
            // is 49.
            for (int i = 0; i < 40; i++)
            {
                val = new object[2];
                val[0] = i + 10;
                val[1] = _elementiSDAudio[i].Label;
                ds.Tables[0].Rows.Add(val);
            }

            }
            catch (Exception)
            {

            }


            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }
        /// <summary>
        /// Ticks the grid from the boards' stored Zone values. Amp counts only enrolled boards, so
        /// the k-th enrolled board (from 0) owns column k+2, after the edit and label columns.
        /// Example: with boards 0 and 3 enrolled and board 3 at Zone 2, row 2 column 3 is ticked. A
        /// Zone of 0xFFFF, or one not below RowCount, gives no tick.
        /// </summary>
        public void StructToGridAudioZone()
        {
            int Amp = 0;

            if (dgZone.RowCount > 0)
            {
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].AmpBoardParams.Zone != 0XFFFF && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].AmpBoardParams.Zone < dgZone.RowCount)
                        {
                            // The cell Tag carries the tick state that FormToStruct and the
                            // double-click handler parse; the image only shows it.
                            dgZone.Rows[Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].AmpBoardParams.Zone)].Cells[Amp + 2].Tag = "true";
                            DataGridViewImageCell checkCell = (DataGridViewImageCell)dgZone.Rows[Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].AmpBoardParams.Zone)].Cells[Amp + 2];

                            checkCell.Value = imgButton.Images[1];

                        }
                        Amp++;
                    }
                }

            }
        }
        /// <summary>
        /// Loads the zone count into cmbNum, which can raise ValueChanged and rebuild the grid.
        /// </summary>
        public void StructToForm()
        {
            cmbNum.Value =_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum;
        }

        /// <summary>
        /// Zone labels are written for each row of the grid. For each enrolled board, Zone is
        /// first reset to 0xFFFF. It is then set to the first row whose cell in that board's column
        /// is ticked, so an unticked column leaves the board unassigned.
        /// </summary>
        public void FormToStruct()
        {
           
            // The count comes from cmbNum while labels come from the rows now in the grid, which
            // still reflect the old count when called from cmbType_SelectionChangeCommitted.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum = Convert.ToUInt16(cmbNum.Value);
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                // Row i's label goes to AudioZone[i] of the live node.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label = dgZone.Rows[i].Cells[1].Value.ToString();

            }
            // Amp advances only for enrolled boards, the same counting StructToGridAudioZone and
            // RiempiGridMatrix use, so each column lines up with its board.
            int Amp = 0;
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].AmpBoardParams.Zone = 0xFFFF;
                    foreach (DataGridViewRow item in dgZone.Rows)
                    {

                        // Tags are the strings "true" or "false", set by RiempiGridMatrix and the
                        // tick handlers.
                        if (Convert.ToBoolean(dgZone.Rows[item.Index].Cells[Amp + 2].Tag.ToString()) == true)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].AmpBoardParams.Zone = Convert.ToUInt16(item.Index);
                            break;
                        }



                    }

                    Amp++;
                }
            }



        }

        /// <summary>
        /// Order matters. The grid is written back first. Comparing must come before cloning, or
        /// the snapshot would already equal the live data and no change would be flagged. Cloning
        /// must come before copying, so the other nodes receive the edits rather than the state at
        /// construction.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
                ConfrontaAudioZone();
                ClonaAudioZone();
                CopiaAllAudioZone();
            }
            base.OnHandleDestroyed(e);

        }

        /// <summary>
        /// Applies the shared styles to the main panel, title bar, grid and print button, then
        /// repaints.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);
            AnchiseGraphics.SetDefaultTable(dgZone, false, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);


            Refresh();
            Invalidate();

        }
        /// <summary>
        /// Sets every visible text from the localized string table. Controls given the same lookup,
        /// such as the three Panel labels, show the same text; the four scenario buttons share one
        /// text followed by their number.
        /// </summary>
        public void ImpostaLingua()
        {
            lblNumZone.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 100, true);
            lblLegend.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 101, true);
            lblAddressAmp.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 102, true);
            lblZoneAudio.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 103, true);
            lblZona.Text= StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 103, true);
            lblNoAmp.Text= StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 104, true);
            btnScenario1.Text= StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 105, true)+" 1";
            btnScenario2.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 105, true) + " 2";
            btnScenario3.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 105, true) + " 3";
            btnScenario4.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 105, true) + " 4";
            lblAlertMsg.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 106, true);
            lblPrealarmMsg.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 107, true);
            lblEndEmergencyMsg.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 108, true);
            lblPanel.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 109, true);
            lblMessageA.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 110, true);
            lblPanelP.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 109, true);
            lblMessageP.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 110, true);
            lblPanelE.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 109, true);
            lblMessageE.Text = StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 110, true);
            tsmPanelSetting.Text =  StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 111, true);
        }

        private void ucMatriceEvac_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Binds cb to 1001 rows: 0xFFFF shown as "_NO ZONE", then 1 to 1000 with value and text
        /// equal. SelectedIndex is set to 0 before DisplayMember and ValueMember.
        /// </summary>
        public void RiempiComboZoneAudio(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);
            object[] val = new object[2];
   
            val[0] = 0xFFFF;
            val[1] = "_NO ZONE";
       
            ds.Tables[0].Rows.Add(val);

            for (int i = 1; i <= 1000; i++)
            {
                val = new object[2];
                val[0] = i;
                val[1] = i ;

                ds.Tables[0].Rows.Add(val);

            }

            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";


        }
        /// <summary>
        /// Scans the 32 board slots. Button btnBord n and label lblAmp n are hidden, then shown
        /// again with the board image, click handler and a tooltip if slot n-1 is enrolled. Returns
        /// the enrolled count; with at least one board, the no-board label is hidden and the
        /// address label shown.
        /// </summary>
        public int calcolaNumAmp()
        {
            int num = 0;
            for (int i = 0; i < 32;i++)
            {
                // Find with true searches nested containers, so it reaches buttons inside
                // flwIfamap; the designer creates all 32 of them, so element 0 exists.
                Button btn =(Button) Controls.Find("btnBord" + (i + 1).ToString(), true)[0];
                btn.Visible = false;
                Label lbl =(Label) Controls.Find("lblAmp" + (i + 1).ToString(), true)[0];
                lbl.Visible = false;

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    btn.Cursor = Cursors.Hand;
           
                    btn.Visible = true;
               
                    btn.BackgroundImage=Properties.Resources.modulo_IFAMAMP_CAN_Verticale;
                    btn.Click += btnBord_Click;
                    lbl.Visible = true;
                  
                    num++;
                    // Example: slot index 4 shows its board label followed by "(5)".
                    ttMenuButton.SetToolTip(btn, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].Label + " (" + (i + 1).ToString() + ")");
                }

            }
            if(num>0)
            {
                lblNoAmp.Visible = false;
                lblAddressAmp.Visible = true;
            }
            return num;
        }

        private void cmbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The ticks of the grid being replaced are saved first, so a count change keeps them.
            if (dgZone.RowCount > 0) FormToStruct();
            // Clearing the columns also drops the rows, so StructToGridAudioZone re-ticks from the
            // zones FormToStruct just stored. Example: from 5 zones to 3, a board at Zone 4 gets
            // no tick because 4 is not below 3, and the next FormToStruct resets it to 0xFFFF.
            RiempiGridMatrix(ref dgZone, Convert.ToInt32(cmbNum.Value));
            StructToGridAudioZone();
        }
        /// <summary>
        /// Rebuilds dg: column 0 is the edit icon that opens the zone panel, column 1 the editable
        /// zone label, then one read-only tick column per enrolled board. Each of the numZone rows
        /// takes its label from the live node and starts with every tick Tag "false", which the
        /// handlers and FormToStruct need because they parse the Tag.
        /// </summary>
        public void RiempiGridMatrix(ref DataGridView dg, int numZone)
        {
            dg.Columns.Clear();
            DataGridViewImageColumn cDelete = new DataGridViewImageColumn();
            cDelete.HeaderText = " ";

            cDelete.Width = 40;
            cDelete.Image = imgButton.Images[2];
            cDelete.Tag = "false";
            dg.Columns.Add(cDelete);
            dg.Columns[dg.ColumnCount - 1].Width = 30;
            dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            dg.Columns.Add("ZoneAudio", StringheFunct.CercaStringa(500, _DatiGlobali.StringheGlobali, 103, true));
            dg.Columns[dg.ColumnCount - 1].Width = 175;
            for (int i = 0; i < numAmp; i++)
            {

                DataGridViewImageColumn check = new DataGridViewImageColumn();
                check.HeaderText = " _ZONE AUDIO " + i.ToString();

                check.Width = 40;
                // An image column shows its Image in new cells, so every tick cell starts with the
                // unticked picture.
                check.Image = imgButton.Images[0];
                check.Tag = "false";
                dg.Columns.Add(check);
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;


            }
            // With headers hidden, the board column header texts are never shown.
            dg.ColumnHeadersVisible = false;
            for (int idr = 0; idr <numZone; idr++)
            {
                dg.Rows.Add();
                dg.Rows[idr].Cells[1].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[idr].Label;
                for(int j=0;j<numAmp;j++)
                {
                    dg.Rows[idr].Cells[j+2].Tag = "false";
                }
            }

            if (dg.ColumnCount > 0)
            {
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                if(dg.ColumnCount>2)dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.AllowUserToDeleteRows = false; // disabilita il pulsante di cancellazione
            }

        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the grid to the live node, then opens the board's own page. Remove(0, 7) strips
        /// "btnBord", so "btnBord12" gives 12 and _A[3] becomes 11.
        /// </summary>
        private void btnBord_Click(object sender, EventArgs e)
        {
            FormToStruct();
            Button btn = (Button)sender;
            int i = Convert.ToInt32(btn.Name.Remove(0, 7));
            _A[3] = i - 1;           
            // The current view's Tag is added to the main form's percorso before switching.
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucIFAMAMP", "ucZoneAudio", _A, false);


        }


        /// <summary>
        /// Sets btn to a clone of the hidden btnZone template, replacing whatever it held; index 0
        /// gives name "btnZonaAudio0", Tag "0" and text "_Zone Audio 1".
        /// </summary>
        public void AddZona(ref Button btn, int indexZona)
        {

            btn = ControlExtensions.Clone<Button>(btnZone);
            btn.Name = "btnZonaAudio" + indexZona.ToString();
            btn.Tag = indexZona.ToString();
            btn.Text = "_Zone Audio " + (indexZona + 1).ToString();
       
            btn.Visible = true;

        }
     
       

        /// <summary>
        /// Wired to double-clicks on cell content. In a board column it toggles that row's tick,
        /// and in column 0 it opens the zone panel for the row; column 1 is left to normal editing.
        /// </summary>
        private void dgMatrix_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            if (e.ColumnIndex > 1)
            {
                if (dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                {
                    // A board may sit in one zone only, so a click is ignored while another row
                    // has this column ticked. Example: with row 2 ticked in column 3,
                    // double-clicking row 5 does nothing and double-clicking row 2 unticks it,
                    // after which row 5 can be ticked.
                    foreach (DataGridViewRow item in dg.Rows)
                    {

                        if (Convert.ToBoolean(item.Cells[e.ColumnIndex].Tag.ToString()) == true)
                        {
                            if (item.Index != e.RowIndex)
                            {
                                
                                return;
                            }

                        }
                    }

                    bool val = Convert.ToBoolean(dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());
                    val = !val;

                    if (val)
                        dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =  imgButton.Images[1];
                    else
                        dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0];
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = val.ToString();
                }

            }
            else if (e.ColumnIndex == 0)
            {

                    // resetScenario shows the single-zone fields and styles scenario 1 as
                    // selected.
                    resetScenario();
                txtDescrizione.Text = dg.Rows[e.RowIndex].Cells[1].Value.ToString();
                // One-based and three digits: row index 4 shows "005".
                lblNumZona.Text= (e.RowIndex+1).ToString("000");
                // A row index in this Tag marks single-zone mode; the string "MULTI" marks
                // multi-row mode.
                pnlZonaParam.Tag = e.RowIndex;
                pnlZonaParam.Visible = true;
                // Scenario 1 (index 0) is loaded first.
                _oldRow = 0;
                StructToScenario(_oldRow, e.RowIndex);
                

            }
        }
    
        /// <summary>
        /// In single mode the description goes to the grid's label cell, which FormToStruct later
        /// moves to the live node, and the shown scenario goes straight to the live node. In multi
        /// mode the shown scenario goes to the scratch buffer first. Then, for each selected row,
        /// every scenario with any flag set has all six values copied, including kinds not touched.
        /// Changes are then rechecked and the legend updated.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // -1 until the panel has been opened, so nothing is saved before that.
            if(_oldRow>=0)
            {
                if(pnlZonaParam.Tag.ToString()!="MULTI")
                {
                    dgZone.Rows[Convert.ToInt32(pnlZonaParam.Tag)].Cells[1].Value= txtDescrizione.Text;
                    //Scenario number from 0 to 3 index zone from 0 to 1000
                    ScenarioToStruct(_oldRow, Convert.ToInt32(pnlZonaParam.Tag));

                }
                else
                {
                    if(dgZone.SelectedRows.Count>1)
                    {
                        pnlZonaParam.Visible = false;
                   
                        if (dgZone.SelectedRows.Count > 1)
                        {
                            ScenarioToStructMulti(_oldRow, 0, ref AudioZoneScenarioMulti);


                            foreach (DataGridViewRow item in dgZone.SelectedRows)
                            {
                                for (int ids = 0; ids < 4; ids++)
                                {
                                    if (changeMulti[ids*3]== true || changeMulti[ids * 3+1] == true || changeMulti[ids * 3+2] == true)
                                    {
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[item.Index].AudioZoneScenario[ids].EvacuationMessages.Panel = AudioZoneScenarioMulti[ids].EvacuationMessages.Panel;
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[item.Index].AudioZoneScenario[ids].EvacuationMessages.Message = AudioZoneScenarioMulti[ids].EvacuationMessages.Message;
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[item.Index].AudioZoneScenario[ids].AlertMessages.Message = AudioZoneScenarioMulti[ids].AlertMessages.Message;
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[item.Index].AudioZoneScenario[ids].AlertMessages.Panel = AudioZoneScenarioMulti[ids].AlertMessages.Panel;
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[item.Index].AudioZoneScenario[ids].StaffAlertMessages.Message = AudioZoneScenarioMulti[ids].StaffAlertMessages.Message;
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[item.Index].AudioZoneScenario[ids].StaffAlertMessages.Panel = AudioZoneScenarioMulti[ids].StaffAlertMessages.Panel;

                                    }
                                }
                            }
                        }
                    }
                }
                ConfrontaAudioZone();
                lblLegend.Visible = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[0].isWriteModify);

            }
            pnlZonaParam.Visible = false;

        }
        /// <summary>
        /// Puts the panel in its single-zone look: scenario 1 styled as selected and the others as
        /// normal, name and zone number shown, and the three change markers reset to InitialImage,
        /// which the designer sets to null.
        /// </summary>
        public void resetScenario()
        {
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnScenario2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnScenario3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnScenario4);
            AnchiseGraphics.SetDefaultSelectedButtonStyle(btnScenario1);
            txtDescrizione.Visible = true;
            lblNumZona.Visible = true;
            btnEditName.Visible = true;
            lblZona.Visible = true;
            pcbAlP.Image = pcbAlP.InitialImage;
            pcbPrP.Image = pcbPrP.InitialImage;
            pcbStP.Image = pcbStP.InitialImage;

        }
        /// <summary>
        /// Writes the six combos into one scenario of one zone: the A combos feed the evacuation
        /// kind, P the alert kind and E the staff alert kind. Convert.ToByte turns a null
        /// SelectedValue into 0.
        /// </summary>
        public void ScenarioToStruct(int indexScenario, int indexZone)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].EvacuationMessages.Panel = Convert.ToByte(cmbPanelA.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].EvacuationMessages.Message = Convert.ToByte(cmbMsgA1.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].AlertMessages.Message = Convert.ToByte(cmbMsgP1.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].AlertMessages.Panel = Convert.ToByte(cmbPanelP.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].StaffAlertMessages.Message = Convert.ToByte(cmbMsgE1.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].StaffAlertMessages.Panel = Convert.ToByte(cmbPanelE.SelectedValue);

        }

     
        /// <summary>
        /// Each panel is selected and its handler called before the message, because the handler
        /// refills the message combo with that panel's messages; selecting the message first would
        /// search the previous panel's list.
        /// </summary>
        public void StructToScenario(int indexScenario, int indexZone)
        {
           
            cmbPanelA.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].EvacuationMessages.Panel;
            cmbPanelA_SelectionChangeCommitted(cmbPanelA, EventArgs.Empty);
            cmbMsgA1.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].EvacuationMessages.Message; 

            cmbPanelP.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].AlertMessages.Panel;
            cmbPanelA_SelectionChangeCommitted(cmbPanelP, EventArgs.Empty);
            cmbMsgP1.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].AlertMessages.Message;

            cmbPanelE.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].StaffAlertMessages.Panel;
            cmbPanelA_SelectionChangeCommitted(cmbPanelE, EventArgs.Empty);
            cmbMsgE1.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[indexZone].AudioZoneScenario[indexScenario].StaffAlertMessages.Message; 


        }

        /// <summary>
        /// Same combo-to-kind mapping as ScenarioToStruct, but it writes into the given scenario
        /// array instead of the live node.
        /// </summary>
        public void ScenarioToStructMulti(int indexScenario, int indexZone,ref  T_AudioZoneScenario[] AudioZoneScenario)
        {
            AudioZoneScenario[indexScenario].EvacuationMessages.Panel = Convert.ToByte(cmbPanelA.SelectedValue);
            AudioZoneScenario[indexScenario].EvacuationMessages.Message = Convert.ToByte(cmbMsgA1.SelectedValue);
            AudioZoneScenario[indexScenario].AlertMessages.Message = Convert.ToByte(cmbMsgP1.SelectedValue);
            AudioZoneScenario[indexScenario].AlertMessages.Panel = Convert.ToByte(cmbPanelP.SelectedValue);
            AudioZoneScenario[indexScenario].StaffAlertMessages.Message = Convert.ToByte(cmbMsgE1.SelectedValue);
            AudioZoneScenario[indexScenario].StaffAlertMessages.Panel = Convert.ToByte(cmbPanelE.SelectedValue);

        }
        /// <summary>
        /// Loads a scenario from the scratch buffer. Flags are read at _oldRow, which the caller
        /// has just set to indexScenario. Message lists are refilled only for kinds flagged as
        /// changed, and those kinds show the edit marker (imgButton image 2).
        /// </summary>
        public void StructToScenarioMulti(int indexScenario, int indexZone, T_AudioZoneScenario[] AudioZoneScenario)
        {

            cmbPanelA.SelectedValue = AudioZoneScenario[indexScenario].EvacuationMessages.Panel;
            if(changeMulti[(_oldRow*3)]==true)cmbPanelA_SelectionChangeCommitted(cmbPanelA, EventArgs.Empty);
            cmbMsgA1.SelectedValue = AudioZoneScenario[indexScenario].EvacuationMessages.Message;

            cmbPanelP.SelectedValue = AudioZoneScenario[indexScenario].AlertMessages.Panel;
            if (changeMulti[(_oldRow * 3)+1] == true) cmbPanelA_SelectionChangeCommitted(cmbPanelP, EventArgs.Empty);
            cmbMsgP1.SelectedValue = AudioZoneScenario[indexScenario].AlertMessages.Message;

            cmbPanelE.SelectedValue = AudioZoneScenario[indexScenario].StaffAlertMessages.Panel;
            if (changeMulti[(_oldRow * 3) + 2] == true) cmbPanelA_SelectionChangeCommitted(cmbPanelE, EventArgs.Empty);
            cmbMsgE1.SelectedValue = AudioZoneScenario[indexScenario].StaffAlertMessages.Message;

            if (changeMulti[(_oldRow * 3)] == true) pcbAlP.Image = imgButton.Images[2];
            if (changeMulti[(_oldRow * 3) + 1] == true) pcbPrP.Image = imgButton.Images[2];
            if (changeMulti[(_oldRow * 3) + 2] == true) pcbStP.Image = imgButton.Images[2];
        }

        /// <summary>
        /// Hides the panel without saving the shown scenario; scenarios already written when
        /// switching between them in single mode stay in the live node.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlZonaParam.Visible = false;
        }

        /// <summary>
        /// Handles all four scenario buttons, whose Tags "0" to "3" give the scenario index. In
        /// single mode the shown scenario is written to the live zone before the clicked one is
        /// loaded. In multi mode the shown scenario goes to the scratch buffer. The clicked one is
        /// then loaded from there if any of its flags is set; otherwise the combos return to panel
        /// "0" and message "255" and the markers are cleared.
        /// </summary>
        private void btnScenario1_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnScenario1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnScenario2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnScenario3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnScenario4);
            AnchiseGraphics.SetDefaultSelectedButtonStyle(btn);

            if (pnlZonaParam.Tag.ToString()!="MULTI")
            {



                byte indexScenario = Convert.ToByte(btn.Tag.ToString());
                if (_oldRow >= 0)
                {
                    ScenarioToStruct(_oldRow, Convert.ToInt32(pnlZonaParam.Tag.ToString()));
                }
                _oldRow = indexScenario;
                StructToScenario(indexScenario, Convert.ToInt32(pnlZonaParam.Tag.ToString()));
            }
            else
            {
                if (dgZone.SelectedRows.Count > 1)
                {
                    byte indexScenario = Convert.ToByte(btn.Tag.ToString());
                    ScenarioToStructMulti(_oldRow, 0, ref AudioZoneScenarioMulti);
                    _oldRow = indexScenario;
                   
                    if (changeMulti[(_oldRow * 3)]==true||changeMulti[(_oldRow * 3) +1]==true || changeMulti[(_oldRow * 3)+ 2]==true)
                    {

                        
                        StructToScenarioMulti(_oldRow, 0, AudioZoneScenarioMulti);
                    }
                    else
                    {
                        pcbAlP.Image = pcbAlP.InitialImage;
                        pcbPrP.Image = pcbPrP.InitialImage;
                        pcbStP.Image = pcbStP.InitialImage;
                        cmbPanelA.SelectedValue = "0";
                        cmbMsgA1.SelectedValue = "255";

                        cmbPanelP.SelectedValue = "0";
                        cmbMsgP1.SelectedValue = "255";

                        cmbPanelE.SelectedValue = "0";
                        
                        cmbMsgE1.SelectedValue = "255";
                        


                    }
                    pnlZonaParam.Tag = "MULTI";

                }

            }
        }

        /// <summary>
        /// Shared by the three panel combos, whose designer Tags "0", "1" and "2" pick the
        /// evacuation, alert or staff alert message combo to refill. Panel value 0 stands for this
        /// node: with _A[1] = 3, value 0 lists node 3's messages. In multi mode the matching flag
        /// for the shown scenario is set.
        /// </summary>
        private void cmbPanelA_SelectionChangeCommitted(object sender, EventArgs e)
        {
           
            ComboBox cb = (ComboBox)sender;
            // SelectedValue is null when nothing is selected; then no list is refilled.
            if(cb.SelectedValue != null)
            {
                byte Panel = Convert.ToByte(cb.SelectedValue);
                if (Panel == 0)
                {
                    Panel = Convert.ToByte(_A[1]);
                }
                if (cb.Tag.ToString() == "0")
                {
                    if (pnlZonaParam.Tag == "MULTI")
                    {
                        changeMulti[_oldRow * 3] = true;
                    }
                    RiempiComboChime(ref cmbMsgA1, Convert.ToByte(Panel));
                }
                else if (cb.Tag.ToString() == "1")
                {
                    if (pnlZonaParam.Tag == "MULTI")
                    {
                        changeMulti[_oldRow * 3+1] = true;
                    }
                    RiempiComboChime(ref cmbMsgP1, Convert.ToByte(Panel));
                }
                else if (cb.Tag.ToString() == "2")
                {
                    if (pnlZonaParam.Tag == "MULTI")
                    {
                        changeMulti[_oldRow * 3+2] = true;
                    }
                    RiempiComboChime(ref cmbMsgE1, Convert.ToByte(Panel));
                }



            }

        }

      

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Label edits in column 1 are cut to 20 characters, the same limit as txtDescrizione, and
        /// written straight to the live node. A 25-character entry keeps its first 20, and the cell
        /// is set back to that.
        /// </summary>
        private void dgZone_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
    
                if (dgZone[e.ColumnIndex, e.RowIndex].Value.ToString().Length > 20)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[e.RowIndex].Label = dgZone[e.ColumnIndex, e.RowIndex].Value.ToString().Substring(0, 20);
                    dgZone[e.ColumnIndex, e.RowIndex].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[e.RowIndex].Label;

                }
                else
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[e.RowIndex].Label = dgZone[e.ColumnIndex, e.RowIndex].Value.ToString();

                }

            }
        }

        /// <summary>
        /// Opens the panel for several selected rows at once, and only when more than one row is
        /// selected. Combos go to panel "0" and message "255", the scratch buffer and all twelve
        /// flags start fresh, and scenario 1 is shown.
        /// </summary>
        private void tsmPanelSetting_Click(object sender, EventArgs e)
        {
            if (dgZone.SelectedRows.Count > 1)
            {
                cmbPanelA.SelectedValue = "0";
                cmbMsgA1.SelectedValue = "255";

                cmbPanelP.SelectedValue = "0";
                cmbMsgP1.SelectedValue = "255";

                cmbPanelE.SelectedValue = "0";

                cmbMsgE1.SelectedValue = "255";
                pcbAlP.Image = pcbAlP.InitialImage;
                pcbPrP.Image = pcbPrP.InitialImage;
                pcbStP.Image = pcbStP.InitialImage;
                AudioZoneScenarioMulti = new T_AudioZoneScenario[4];
                changeMulti = new bool[12];
                _oldRow = 0;
                resetScenario();
                // These come after resetScenario, which would otherwise show them again.
                txtDescrizione.Visible = false;
                lblNumZona.Visible = false;
                btnEditName.Visible = false;
                lblZona.Visible = false;
                pnlZonaParam.Tag = "MULTI";
                pnlZonaParam.Visible = true;
            }

        }

        /// <summary>
        /// Picking an evacuation message in multi mode flags that kind for the shown scenario, so
        /// btnOk_Click applies the scenario to the selected rows.
        /// </summary>
        private void cmbMsgA1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (pnlZonaParam.Tag == "MULTI")
            {
                changeMulti[_oldRow * 3] = true;
            }
        }

        /// <summary>
        /// Same as the evacuation handler, for the alert kind's flag.
        /// </summary>
        private void cmbMsgP1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (pnlZonaParam.Tag == "MULTI")
            {
                changeMulti[_oldRow * 3+1] = true;
            }
        }

        /// <summary>
        /// Same as the evacuation handler, for the staff alert kind's flag.
        /// </summary>
        private void cmbMsgE1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (pnlZonaParam.Tag == "MULTI")
            {
                changeMulti[_oldRow * 3 + 2] = true;
            }
        }
    }
}
