/*
 * Edits one node's panel date and time, a programmed fault date and time, and a set of
 * daylight-saving transitions, and can send the panel time to the device. The two entries of A
 * pick the cluster and node in the global RAM structure. StructToForm fills the form from that
 * node on Load, and FormToStruct writes it back when the handle is destroyed. Clicking a date or
 * time box or its edit button opens the calendar or clock popup, and that popup's OK button copies
 * the choice into the box chosen by control_selected. The year and time-zone lists drive a
 * five-year table of transitions built from the system time zone rules, kept in list and shown in
 * the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NLog;
using MetroFramework.Controls;
using PanelAnchise.Properties;

namespace PanelAnchise
{
    public partial class ucDataOra : UserControl
    {
        /// <summary>
        /// Shared logger; the handlers catch exceptions and log their message here instead of
        /// showing them.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Channel settings handed to each new AnchiseComm built by the send routines, which then
        /// overwrite its address, port and type from the node's channel entry.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        /// <summary>
        /// Replaced with a new instance on every send; the catch blocks close whatever instance is
        /// current.
        /// </summary>
        public AnchiseComm _Comm;
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();

        public bool AggiornaStruttura = true;
        /// <summary>
        /// Daylight-saving rows, each an object[3] of {TimeSpan delta, DateTime start, DateTime
        /// end}; cmbYear_SelectionChangeCommitted fills at most five, RiempiGrid shows them and
        /// FormToStruct copies them into the node's slots.
        /// </summary>
        public List<object[]> list = new List<object[]>();
        /// <summary>
        /// Which field pair the calendar and clock popups feed: 0 for the panel date/time boxes, 1
        /// for the fault boxes; set by editData/editTime and read by SetDate/SetTime.
        /// </summary>
        private int control_selected = 0;

        /// <summary>
        /// _DatiGlobali is taken from Main before InitializeComponent so that ImpostaLingua, which
        /// looks up each label text in its string table, can run right after the controls exist;
        /// ImpostaGrafica also needs those controls.
        /// </summary>
        public ucDataOra(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = Main._DatiGlobali;
            InitializeComponent();
            ImpostaLingua();
            ImpostaGrafica();
        }

        /// <summary>
        /// The combos must be filled first: StructToForm selects a year and then recomputes the
        /// table, which reads the selected time zone from cmbTimeZone.
        /// </summary>
        private void ucDataOra_Load(object sender, EventArgs e)
        {
            RiempiYear(ref cmbYear);
            RiempiTimeZone(ref cmbTimeZone);
            StructToForm();
            
        }
        /// <summary>
        /// Applies the shared colour and button styles from AnchiseGraphics to the panels, buttons
        /// and grid, then repaints.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSetPCdata);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSetPcTime);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditFaultData);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditFaultTime);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditPnlData);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditPnlTime);

            AnchiseGraphics.SetDefaultTable(dgData, false, false);

            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk2);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnWrite);


            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel2);

            Refresh();
            Invalidate();
        }
        /// <summary>
        /// Localised texts come from string table 209 by entry number and overwrite the texts set
        /// in the designer.
        /// </summary>
        private void ImpostaLingua()
        {

            lblHour.Text = StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 100);

            ttMenuButton.SetToolTip(btnSetPCdata, StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 101));
            ttMenuButton.SetToolTip(btnSetPcTime, StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 102));
            ttMenuButton.SetToolTip(btnWrite, StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 103));

            lblFaultDataPrg.Text = StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 106);
            lblFaultTimePrg.Text = StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 107);
            lblFaultPrg.Text = StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 104);
            lblDaylightSaving.Text = StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 105);
            lblYear.Text = StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 108);
            lblTimezone.Text = StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 109);


        }

        /// <summary>
        /// Copies the fault date/time and the daylight-saving rows from the form into the selected
        /// node. UInt32.MaxValue marks an unset fault date, which StructToForm reads back as an
        /// unchecked box.
        /// </summary>
        public void FormToStruct()
        {
            // Both boxes must be filled; if they are but the combined text does not parse in the
            // current culture, FaultDataPrg keeps its previous value.
            if (txtFaultDataPrg.Text != "" && txtFaultTimePrg.Text != "")
            {
                DateTime val;
                if (DateTime.TryParse(txtFaultDataPrg.Text + " " + txtFaultTimePrg.Text, out val))
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FaultDataPrg = AnchiseFunction.DateTimeToSeconds(1, val);
            }
            else
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FaultDataPrg = UInt32.MaxValue;

            // All ten slots are reset first (time MaxValue, offset 0), so slots not filled below,
            // or all of them when daylight saving is off, end up empty.
            for (int i = 0; i < 10; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[i].DateTime = UInt32.MaxValue;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[i].Offset = 0;
            }

            if (ckbDaylightSaving.Checked)
            {
                // Each list row fills a pair of slots: the start at index i*2 with +delta and the
                // end at i*2+1 with -delta, so five rows cover the ten slots and fewer rows leave
                // the last pairs reset.
                for (int i = 0; i < 5; i++)
                {
                    if (list.Count <= i)
                        break;
                    object[] element = list[i];

                    TimeSpan delta = (TimeSpan)element[0];
                    // Example: a one-hour delta gives 3600 here and -3600 in the end slot;
                    // Convert.ToInt16 accepts values from -32768 to 32767 only.
                    Int16 TotalSeconds = Convert.ToInt16(delta.TotalSeconds);

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[i * 2].DateTime = AnchiseFunction.DateTimeToSeconds(1, Convert.ToDateTime(element[1]));
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[i * 2].Offset = TotalSeconds;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[i * 2 + 1].DateTime = AnchiseFunction.DateTimeToSeconds(1, Convert.ToDateTime(element[2]));
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[i * 2 + 1].Offset = Convert.ToInt16(TotalSeconds * -1);

                }
            }


        }
        /// <summary>
        /// Loads the selected node into the form. Setting ckbFaultDataPrg.Checked fires its
        /// handler, which enables the fault boxes before their text is set.
        /// </summary>
        public void StructToForm()
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FaultDataPrg != UInt32.MaxValue)
            {
                ckbFaultDataPrg.Checked = true;

                // The stored seconds value is shown as a short date ("d") and short time ("t") in
                // the current culture, the same text that TryParse in FormToStruct reads back.
                txtFaultDataPrg.Text = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FaultDataPrg).ToString("d");
                txtFaultTimePrg.Text = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FaultDataPrg).ToString("t");
            }

            // The daylight box is ticked only when none of the ten slots has an offset of 0; a
            // single zero offset leaves it unchecked.
            bool set_timezone = true;
            for (int i = 0; i < 10; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[i].Offset == 0)
                {
                    set_timezone = false;
                    break;
                }
            }

            if (set_timezone)
            {
                // Checking the box runs ckbDaylightSaving_CheckedChanged, which selects the
                // current year; the year of slot 0 then replaces it when that slot holds a time.
                ckbDaylightSaving.Checked = true;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[0].DateTime != UInt32.MaxValue)
                {
                    DateTime newTime = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DaylightSavingItem[0].DateTime);
                    // The table is rebuilt from the system rules for the selected zone, starting
                    // at the stored year, and not from the stored slot values.
                    cmbYear.SelectedValue = newTime.Year.ToString();
                    cmbYear_SelectionChangeCommitted(cmbYear, EventArgs.Empty);
                }
            }


        }
        /// <summary>
        /// Sets val to the panel date/time in seconds. val is left untouched when either box is
        /// empty or the text does not parse, so callers that start at 0 can tell nothing was
        /// entered.
        /// </summary>
        public void FormToStructDataOra(ref UInt32 val)
        {
            if ((txtData.Text != "") && (txtTime.Text != ""))
            {
                DateTime newTime;
                if (DateTime.TryParse(txtData.Text + " " + txtTime.Text, out newTime))
                    val = AnchiseFunction.DateTimeToSeconds(1, newTime);

            }
        }

        /// <summary>
        /// Copies the calendar selection into the date box chosen by control_selected and closes
        /// the popup; any other value leaves the popup open and the boxes unchanged.
        /// </summary>
        private void SetDate()
        {
            if (control_selected == 0)
            {
                pnlCalendar.Visible = false;
                txtData.Text = mtcCalendar.SelectionStart.ToShortDateString();
            }
            else if (control_selected == 1)
            {
                pnlCalendar.Visible = false;
                txtFaultDataPrg.Text = mtcCalendar.SelectionStart.ToShortDateString();
            }
        }

        /// <summary>
        /// The clock's AM flag follows rdbAM through rdbAM_CheckedChanged; the PM branch also
        /// clears it here before reading the hour string, so the text is built in PM mode.
        /// </summary>
        private void SetTime()
        {
            if (control_selected == 0)
            {
                if (rdbAM.Checked)
                    txtTime.Text = clcClock.getHourString();
                else
                {
                    clcClock.AM = false;
                    String hm = clcClock.getHourString();
                    txtTime.Text = hm;
                }
                pnlClock.Visible = false;
            }
            else if (control_selected == 1)
            {
                if (rdbAM.Checked)
                    txtFaultTimePrg.Text = clcClock.getHourString();
                else
                {
                    clcClock.AM = false;
                    String hm = clcClock.getHourString();
                    txtFaultTimePrg.Text = hm;
                }
                pnlClock.Visible = false;
            }

        }
        /// <summary>
        /// Preloads the calendar with the box's date when it parses; otherwise the calendar keeps
        /// its last selection. tag records which box SetDate will fill.
        /// </summary>
        private void editData(TextBox tb, int tag)
        {
            if (tb.Text != "")
            {
                DateTime dattime;
                if (DateTime.TryParse(tb.Text, out dattime))
                    mtcCalendar.SelectionStart = dattime;
            }
            control_selected = tag;
            pnlCalendar.Visible = true;
        }
        private void editTime(TextBox tb, int tag)
        {
            if (tb.Text != "")
            {
                DateTime dattime;
                if (DateTime.TryParse(tb.Text, out dattime))
                {

                    // Hours above 12 go on the clock as PM with 12 subtracted, e.g. 15:30 becomes
                    // 3, PM, minute 30; hours 0 to 12 are passed unchanged as AM.
                    if (dattime.Hour > 12)
                    {
                        clcClock.setHour(Convert.ToInt32(dattime.Hour - 12));
                        clcClock.AM = false;
                        // Checking rdbPM clears rdbAM, whose CheckedChanged handler also sets
                        // clcClock.AM to false.
                        rdbPM.Checked = true;
                    }
                    else
                    {
                        clcClock.setHour(Convert.ToInt32(dattime.Hour));
                        clcClock.AM = true;
                        rdbAM.Checked = true;
                    }

                    clcClock.setMinute(dattime.Minute);
                }
            }
            control_selected = tag;
            pnlClock.Visible = true;
        }

        /// <summary>
        /// Fills only the text box; nothing is sent until btnWrite is pressed.
        /// </summary>
        private void btnSetPCdata_Click(object sender, EventArgs e)
        {
            txtData.Text = DateTime.Now.ToShortDateString();
        }

        private void btnSetPcTime_Click(object sender, EventArgs e)
        {
            txtTime.Text = DateTime.Now.ToShortTimeString();
        }

        /// <summary>
        /// Models other than "PRAESIDIA-ULTRA" use the CMP write alone. An ULTRA node uses
        /// ScriviDataULTRA, preceded by the CMP write when FPMCPU_present is set; in that case two
        /// result dialogs appear one after the other.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Convert.ToByte(_A[1])].MODELLO != "PRAESIDIA-ULTRA")
            {
                ScriviDataOraMax_CMP();
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[Convert.ToByte(_A[1])].MODELLO == "PRAESIDIA-ULTRA")
            {
                if(_Ram_Globale.LanCluster[_A[0]].Nodo[Convert.ToByte(_A[1])].FPMCPU_present == true)
                {
                    ScriviDataOraMax_CMP();
                }                    
                ScriviDataULTRA();
            }
        }

        /// <summary>
        /// Sends the panel date/time as a 76-byte log element over a fresh AnchiseComm. A success
        /// or failure dialog is shown afterwards. Exceptions are logged as warnings, and no dialog
        /// is shown for them.
        /// </summary>
        public void ScriviDataOraMax_CMP()
        {
            try
            {
                
                FormDialogMessage f;
                UInt32 val = 0;
                // val stays 0 when the panel date/time boxes are empty or unreadable, which leads
                // to message 102 with nothing sent.
                FormToStructDataOra(ref val);
                if (val != 0)
                {
                    _Comm = new AnchiseComm(_Canale);
                    AnchiseGeneral.T_LogElement temp = new AnchiseGeneral.T_LogElement();
                    temp.TimeDate = val;           //Data/Ora
                    temp.EventId = 241;                  //Cambio Data/Ora
                    temp.Cluster = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyCluster;       //Cluster
                    temp.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[Convert.ToByte(_A[1])].Hornet.Address;       //Panel
                    temp.Block = 254;               //254
                    temp.Point = 255;              //Valore Cambiato 
                    Boolean Abilitato = false;
                    

                    // With hornetGateway set on this node's channel, the address, port, comm type,
                    // serial settings and firmware come from the channel at indexCanaleNodo; only
                    // the gateway flag comes from the node's own entry.
                    if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway == true)
                    {
                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                        _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                        _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;

                    }
                    else
                    {

                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                        _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                        _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;

                    }

                    _Comm._myCanale.MaxTent = 3;
                    _Comm._myCanale.MaxTent = 3;
                    _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                    _Comm.channel.Token = _Ram_Globale.Token;
                    _Comm.channel.ClientID = _Ram_Globale.ClientID;
                    _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                    _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                    // A negative result from openSenzaClose leaves Abilitato false, so after close
                    // the failure message 101 is shown.
                    if (_Comm.openSenzaClose() >= 0)
                    {
                        // Comm type 4 also needs a DirectOpen through MyCloud; a non-zero error
                        // shows the failure message and returns without the write.
                        if (_Comm._myCanale.TipoComm == 4)
                        {
                            MyCloud c = new MyCloud();
                            Int32 er = c.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle);
                            if (er != 0)
                            {
                                f = new FormDialogMessage(StringheFunct.CercaStringa(312, _DatiGlobali.StringheGlobali, 101), 0);
                                f.ShowDialog();
                                return;
                            }
                        }
                        Abilitato=true;

                        Abilitato = true;
                        // Layout of the 76-byte element: bytes 0-3 take event, panel, cluster and
                        // block from temp, bytes 4-7 are set to 255, and the four time bytes go at
                        // offset 68; all other bytes stay 0.
                        byte[] element = new byte[76];
                        byte[] o = new byte[4];

                        AnchiseFunction.AddressUiToByte(ref o, val);

                        int i2 = 0;

                        byte v = 68;
                        element[0+0] = temp.EventId;         //Numero evento
                        element[1+0] = temp.Panel;              //Indirizzo pannello
                        element[2+0] = temp.Cluster;         //Indirizzo rete
                        element[3+0] = temp.Block;          //Numero Blocco
                        element[4+0] = 255;
                        element[5+0] = 255;
                        element[6+0] = 255;
                        element[7+0] = 255;

                        // Copies o in reverse: o[3] lands in element[68], o[2] in element[69],
                        // o[1] in element[70] and o[0] in element[71].
                        for (int i = 3; i >= 0; i--)
                        {
                            element[v + i2] = o[i];
                            i2++;
                        }
                        _Comm.ScriviSaveElement(ref _Ram_Globale, ref element, 0, 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 114));
                    }
                    _Comm.close();
                    if (Abilitato)
                    {
                        f = new FormDialogMessage(StringheFunct.CercaStringa(312, _DatiGlobali.StringheGlobali, 100), 2);
                    }
                    else
                    {
                        f = new FormDialogMessage(StringheFunct.CercaStringa(312, _DatiGlobali.StringheGlobali, 101), 0);

                    }

                }
                else
                {
                    f = new FormDialogMessage(StringheFunct.CercaStringa(312, _DatiGlobali.StringheGlobali, 102), 0);
                }

                // Reached for success, open failure and empty input alike, since each branch above
                // assigns f.
                f.ShowDialog();
            }

            catch (Exception d)
            {
                // Exceptions from any step end here; the message is only logged, so the user sees
                // no dialog.
                _Comm.close();
                logger.Warn(d.Message);
            }
        }

        /// <summary>
        /// Same flow as ScriviDataOraMax_CMP, but the channel comes from
        /// CanaleNodoIAS/indexCanaleNodoIAS, the element is 180 bytes with the time at offset 48,
        /// and ScriviSaveElement_IAS does the write.
        /// </summary>
        public void ScriviDataULTRA()
        {
            try
            {

                FormDialogMessage f;
                UInt32 val = 0;
                FormToStructDataOra(ref val);
                if (val != 0)
                {
                    _Comm = new AnchiseComm(_Canale);
                    AnchiseGeneral.T_LogElement temp = new AnchiseGeneral.T_LogElement();
                    temp.TimeDate = val;           //Data/Ora
                    temp.EventId = 241;                  //Cambio Data/Ora
                    temp.Cluster = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyCluster;       //Cluster
                    temp.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[Convert.ToByte(_A[1])].Hornet.Address;       //Panel
                    temp.Block = 254;               //254
                    temp.Point = 255;              //Valore Cambiato 
                    Boolean Abilitato = false;


                    if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway == true)
                    {
                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].TipoComm;
                        _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale;
                        _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].FirmwareVer;
                    }
                    else
                    {

                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                        _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                        _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;
                    }



                    _Comm._myCanale.MaxTent = 3;
                    _Comm._myCanale.MaxTent = 3;
                    _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                    _Comm.channel.Token = _Ram_Globale.Token;
                    _Comm.channel.ClientID = _Ram_Globale.ClientID;
                    _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                    _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                    if (_Comm.openSenzaClose() >= 0)
                    {
                        if (_Comm._myCanale.TipoComm == 4)
                        {
                            MyCloud c = new MyCloud();
                            Int32 er = c.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle);
                            if (er != 0)
                            {
                                f = new FormDialogMessage(StringheFunct.CercaStringa(312, _DatiGlobali.StringheGlobali, 101), 0);
                                f.ShowDialog();
                                return;
                            }
                        }
                        Abilitato = true;

                        Abilitato = true;
                        byte[] element = new byte[180];
                        byte[] o = new byte[4];

                        AnchiseFunction.AddressUiToByte(ref o, val);

                        int i2 = 0;

                        byte v = 48;
                        element[0+0] = temp.EventId;         //Numero evento
                        element[1+0] = temp.Panel;              //Indirizzo pannello
                        element[2+0] = temp.Cluster;         //Indirizzo rete
                        element[3+0] = temp.Block;          //Numero Blocco
                        element[4+0] = 255;
                        element[5+0] = 255;
                        element[6+0] = 255;
                        element[7+0] = 255;

                        // As in the CMP routine the bytes are reversed: o[3] goes to element[48]
                        // and o[0] to element[51].
                        for (int i = 3; i >= 0; i--)
                        {
                            element[v + i2] = o[i];
                            i2++;
                        }
                        _Comm.ScriviSaveElement_IAS(ref _Ram_Globale, ref element, 0, 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 114));
                    }
                    _Comm.close();
                    if (Abilitato)
                    {
                        f = new FormDialogMessage(StringheFunct.CercaStringa(312, _DatiGlobali.StringheGlobali, 100), 2);
                    }
                    else
                    {
                        f = new FormDialogMessage(StringheFunct.CercaStringa(312, _DatiGlobali.StringheGlobali, 101), 0);

                    }

                }
                else
                {
                    f = new FormDialogMessage(StringheFunct.CercaStringa(312, _DatiGlobali.StringheGlobali, 102), 0);
                }

                f.ShowDialog();
            }

            catch (Exception d)
            {
                _Comm.close();
                logger.Warn(d.Message);
            }
        }
        /// <summary>
        /// OK on the clock popup; Cancel only hides the popup and leaves the box text unchanged.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SetTime();
        }

        private void btnOk2_Click(object sender, EventArgs e)
        {
            SetDate();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlClock.Visible = false;
        }

        private void btnCancel2_Click(object sender, EventArgs e)
        {
            pnlCalendar.Visible = false;
        }

        /// <summary>
        /// Unchecking empties both fault boxes, which makes FormToStruct store UInt32.MaxValue for
        /// the fault date.
        /// </summary>
        private void ckbFaultDataPrg_CheckStateChanged(object sender, EventArgs e)
        {
            txtFaultDataPrg.Enabled = ckbFaultDataPrg.Checked;
            txtFaultTimePrg.Enabled = ckbFaultDataPrg.Checked;

            btnEditFaultData.Enabled = ckbFaultDataPrg.Checked;
            btnEditFaultTime.Enabled = ckbFaultDataPrg.Checked;

            if (!ckbFaultDataPrg.Checked)
            {
                txtFaultDataPrg.Text = "";
                txtFaultTimePrg.Text = "";
            }
        }

        /// <summary>
        /// Checking preselects the current year and rebuilds the table. Unchecking selects the
        /// "255" row that RiempiYear adds first, clears list and empties the grid, so FormToStruct
        /// leaves all ten slots reset.
        /// </summary>
        private void ckbDaylightSaving_CheckedChanged(object sender, EventArgs e)
        {
            cmbYear.Enabled = ckbDaylightSaving.Checked;
            cmbTimeZone.Enabled = ckbDaylightSaving.Checked;
            if (ckbDaylightSaving.Checked == true)
            {
                cmbYear.SelectedValue = DateTime.Now.Year.ToString();
                cmbYear_SelectionChangeCommitted(cmbYear, EventArgs.Empty);
            }
            else
            {
                cmbYear.SelectedValue = "255";
                list.Clear();
                RiempiGrid(ref dgData);
            }
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            SetDate();
        }

        /// <summary>
        /// Rebuilds list for five consecutive years starting at the selected one, using the
        /// adjustment rules of the zone selected in cmbTimeZone.
        /// </summary>
        private void cmbYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            TimeZoneInfo tstZone = null;
            try
            {
                // The zone Id comes from the Indice column that RiempiTimeZone binds as the value
                // member; a failed lookup is logged.
                tstZone = TimeZoneInfo.FindSystemTimeZoneById(cmbTimeZone.SelectedValue.ToString());
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }

            list.Clear();
            TimeZoneInfo.AdjustmentRule[] rules = tstZone.GetAdjustmentRules();
            // For each year y (e.g. 2024 gives 2024 to 2028), the first rule whose start year is
            // at most y and whose end year is at least y is used. Years with no such rule add no
            // row, so later years move up and list may hold fewer than five rows.
            for (int i = 0; i < 5; i++)
            {
                TimeZoneInfo.AdjustmentRule r = rules.FirstOrDefault(rule =>
                rule.DateStart.Year <= Convert.ToInt32(Convert.ToInt32(cmbYear.SelectedValue.ToString()) + i)
                && !(rule.DateEnd.Year < Convert.ToInt32(Convert.ToInt32(cmbYear.SelectedValue.ToString()) + i)));

                if (r != null)
                {
                    object[] object1 = new object[3];
                    // Column 0 keeps the rule's DaylightDelta as a TimeSpan, which FormToStruct
                    // casts back; columns 1 and 2 hold the start and end transitions resolved for
                    // that year.
                    object1[0] = r.DaylightDelta;

                    DateTime tt = r.DaylightTransitionStart.TimeOfDay;
                    tt = GetFloatingDateRuleDate(r.DaylightTransitionStart, Convert.ToInt32(Convert.ToInt32(cmbYear.SelectedValue.ToString()) + i));
                    object1[1] = tt;
                    tt = GetFloatingDateRuleDate(r.DaylightTransitionEnd, Convert.ToInt32(Convert.ToInt32(cmbYear.SelectedValue.ToString()) + i));
                    object1[2] = tt;

                    list.Add(object1);

                }
            }

            RiempiGrid(ref dgData);

        }

        /// <summary>
        /// Changing the zone recomputes the table for the year already selected.
        /// </summary>
        private void cmbTimeZone_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbYear_SelectionChangeCommitted(cmbYear, EventArgs.Empty);

        }


        /// <summary>
        /// Keeps the clock's AM flag in step with the radio buttons; it fires both when rdbAM is
        /// checked and when checking rdbPM unchecks it.
        /// </summary>
        private void rdbAM_CheckedChanged(object sender, EventArgs e)
        {
            clcClock.AM = rdbAM.Checked;
        }



        /// <summary>
        /// Binds the year combo to a table whose Indice values are strings: "255" with localised
        /// text 110 first, then 2016 to 2050 (35 rows). The handlers select rows by these strings,
        /// e.g. "2024".
        /// </summary>
        public void RiempiYear(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndiceColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneColumn = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndiceColumn);
            ds.Tables[0].Columns.Add(DescrizioneColumn);
            object[] a;

            a = new object[2];
            a[0] = "255";
            a[1] = StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 110);
            ds.Tables[0].Rows.Add(a);

            for (int i = 2016; i < 2051; i++)
            {
                a = new object[2];
                a[0] = i;
                a[1] = i;
                ds.Tables[0].Rows.Add(a);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }
        /// <summary>
        /// Rebuilds the grid from list through a DataSet with localised column names, then copies
        /// each cell as text into three fixed grid columns, Delta, Start and End. A row that cannot
        /// be added to the table is logged, and the rows added before it are still shown.
        /// </summary>
        public void RiempiGrid(ref DataGridView dg)
        {
            dg.Columns.Clear();
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn column0 = new DataColumn(StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 111), Type.GetType("System.String"));
            DataColumn column1 = new DataColumn(StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 112), Type.GetType("System.String"));
            DataColumn column2 = new DataColumn(StringheFunct.CercaStringa(209, _DatiGlobali.StringheGlobali, 113), Type.GetType("System.String"));



            dg.Columns.Clear();
            dg.Columns.Add("Delta", "Delta");
            dg.Columns.Add("Start", "Start");
            dg.Columns.Add("End", "End");

            ds.Tables[0].Columns.Add(column0);
            ds.Tables[0].Columns.Add(column1);
            ds.Tables[0].Columns.Add(column2);



            try
            {
                foreach (object x in list)
                {
                    object[] y = (object[])x;
                    ds.Tables[0].Rows.Add(y);
                }
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }




            // Rows are added one at a time and filled by index, so grid row i matches table row i.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {


                dg.Rows.Add();
                dg.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i][0].ToString();
                dg.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i][1].ToString();
                dg.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i][2].ToString();
            }

            dg.Columns[0].Visible = true;
            dg.Columns[1].Visible = true;
            dg.Columns[2].Visible = true;


            // Width 180 applies to the start and end columns; Delta keeps its default width.
            dg.Columns[1].Width = 180;
            dg.Columns[2].Width = 180;


            dg.Refresh();
            // ReadOnly is set after filling, so the grid is view-only.
            dg.ReadOnly = true;

        }
        /// <summary>
        /// Lists each system time zone with its Id as value and StandardName as text, and
        /// preselects the zone whose StandardName equals the local one. If several match, the last
        /// wins; if none match, nothing is preselected.
        /// </summary>
        public void RiempiTimeZone(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn IndiceColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneColumn = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(IndiceColumn);
            ds.Tables[0].Columns.Add(DescrizioneColumn);

            object[] a;
            string t = "";

            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
            {
                a = new object[2];
                a[0] = zone.Id;
                a[1] = zone.StandardName;

                if (TimeZone.CurrentTimeZone.StandardName == zone.StandardName)
                    t = zone.Id;

                ds.Tables[0].Rows.Add(a);

            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

            if (t != "")
                cb.SelectedValue = t;

        }

        /// <summary>
        /// Resolves a week/day-of-week transition to a date in the given year. Week n starts at day
        /// (n-1)*7+1, then moves forward to the target weekday; a result past the month end steps
        /// back a week, so week 5 means the last such weekday.
        /// </summary>
        static DateTime GetFloatingDateRuleDate(TimeZoneInfo.TransitionTime transitionTime,
        int year)
        {
            Calendar calendar = CultureInfo.CurrentCulture.Calendar;
            int day = ((transitionTime.Week - 1) * 7) + 1;
            int firstDayOfWeek = (int)calendar.GetDayOfWeek(new DateTime(year,
               transitionTime.Month, 1));
            int targetDayOfWeek = (int)transitionTime.DayOfWeek;
            int ruleDay;
            // Example for March 2024, week 5, Sunday: day is 29, 1 March is Friday (5) and Sunday
            // is 0, so ruleDay is 29 + (7 - 5 + 0) = 31. That fits in March, giving 31 March.
            if (firstDayOfWeek <= targetDayOfWeek)
                ruleDay = day + (targetDayOfWeek - firstDayOfWeek);
            else
                ruleDay = day + ((7 - firstDayOfWeek) + targetDayOfWeek);

            // Example for October 2024, week 5, Sunday: 1 October is Tuesday (2), so ruleDay is 29
            // + 5 = 34, beyond 31 days, and becomes 27.
            if (ruleDay > calendar.GetDaysInMonth(year, transitionTime.Month))
                ruleDay -= 7;

            // The transition's time of day is kept to the second, with DateTimeKind.Unspecified.
            return new DateTime(year, transitionTime.Month, ruleDay, transitionTime.TimeOfDay.Hour,
                transitionTime.TimeOfDay.Minute, transitionTime.TimeOfDay.Second, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Saves the form into the node through FormToStruct whenever the control's handle is
        /// destroyed.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            FormToStruct();

            // Call base function at the end. 

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs the same save path as handle destruction, including the base handler.
        /// </summary>
        private void ParentForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Text boxes and edit buttons share this handler and are told apart by their designer Tag.
        /// Both popups are hidden first, so only the chosen one opens; an unknown Tag opens
        /// neither, and a missing Tag throws and is logged.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Control c = (Control)sender;
                String a = c.Tag.ToString();

                pnlCalendar.Visible = false;
                pnlClock.Visible = false;

                switch (a)
                {
                    case "_data_panel":
                        editData(txtData, 0);
                        break;

                    case "_time_panel":
                        editTime(txtTime, 0);
                        break;
                    case "_data_fault":
                        editData(txtFaultDataPrg, 1);
                        break;
                    case "_time_fault":
                        editTime(txtFaultTimePrg, 1);
                        break;

                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
    }
}
