/*
 * Edits the evacuation programming of one node inside a Tag_RAM_Globale structure. When the node's
 * MODELLO is "PRAESIDIA" it reads and writes the Lan.RemoteEvacPrg and Lan.EvacPrg branch, and
 * otherwise the CCCom branch. StructToForm loads the node-level settings (type, IP or address,
 * port, zone count) into the top controls, and FormToStruct writes them back. Per-zone settings
 * move one zone at a time through StructToUnaZona and UnaZonaToStruct, keyed by oldRow, the tag of
 * the zone being shown. Every selection change saves that zone before loading the next one.
 * Changing the type or the zone count rebuilds the zone list and reopens zone 0, and destroying
 * the handle saves everything when AggiornaStruttura is true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using NLog;

namespace PanelAnchise
{
    /// <summary>
    /// Gestione per programmazione Evaquazione mulptipla per Praesidia e Vivaldi
    /// </summary>
    public partial class ucEvac : UserControl
    {
        /// <summary>
        /// Shared program structure that every read and write in this control goes through; the
        /// node is always addressed as LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        private Tag_RAM_Globale _RamGlobale;
        private globaldatatype _DatiGlobali;
        public FormMain _Main;
        /// <summary>
        /// Two-element index: _A[0] selects the LanCluster entry and _A[1] the Nodo inside it. It
        /// is also handed to FormGroupList so the dialog addresses the same node.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// When true, OnHandleDestroyed copies the form back into the structure; set it to false to
        /// close the control without saving.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Tag of the zone whose settings are on screen: -1 means none, 0 to 254 is an EvacZonePrg
        /// index, and 65535 is the extra end-message item added by RiempiListZone.
        /// </summary>
        public int oldRow = -1;

        /// <summary>
        /// Inizializzatore della classe
        /// </summary>
        public ucEvac(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Any exception during construction is swallowed, so a bad _A index or a missing
            // string leaves a partly initialised control instead of failing the caller.
            try
            {
                InitializeComponent();
                _Main = Main;
                _RamGlobale = Ram_Globale;
                _A = A;
                _DatiGlobali = _Main._DatiGlobali;

                ImpostaLingua();
                ImpostaGrafica();

                // The combos must be bound before StructToForm, because StructToForm selects
                // entries through SelectedValue, which needs the DataSource and ValueMember
                // already set.
                RiempiComboType(ref cmbType);
                RiempiComboEvacMsg(ref cmbMsgForStdby);
                RiempiComboEvacMsg(ref cmbMsgForPreActive);
                RiempiComboEvacMsg(ref cmbMsgForActive);
                RiempiComboEvacMsg(ref cmbMsgForAlert);

                // Fills the top controls from the structure and, through
                // cmbType_SelectionChangeCommitted, builds the zone list for the stored zone
                // count.
                StructToForm();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Impostazione della lingua sul form
        /// </summary>
        public void ImpostaLingua()
        {
            // Each label text comes from the global string table by numeric id; the ids are passed
            // through unchanged.
            lblIp.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 102, true);
            lblPort.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 103, true);
            lblType.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 104, true);
            lblZoneNumber.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 105, true);
            lblEndMsgGroups.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 107, true);
            lblMsgForStdby.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 108, true);
            lblMsgForAlert.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 109, true);
            lblMsgForPreActive.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 110, true);
            lblMsgForActive.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 111, true);
            lblSilenceble.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 112, true);
            lblAddress.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 121, true);
            lblSelectPoint.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 122, true);
        }

        private void ImpostaGrafica()
        {
            // Applies the shared colour scheme to the whole control tree, then styles the two
            // group buttons; the refresh forces a repaint with the new colours.
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEndMsgGroups);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewInG1);

            this.Refresh();
            this.Invalidate();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Saves the node-level settings first, then the zone still open, because the last zone
            // edits only reach the structure through UnaZonaToStruct.
            if (AggiornaStruttura)
            {
                FormToStruct();

                if ((oldRow >= 0))
                {
                    // oldRow may be 65535 here, in which case UnaZonaToStruct stores the text box
                    // into EndMsgGroups rather than into a zone entry.
                    UnaZonaToStruct(0, oldRow);
                }
            }

            base.OnHandleDestroyed(e);
        }

        #region CODICE NECESSARIO PER AGGIORNARE LA STRUTTURA IN OGNI CASO
        /// <summary>
        /// Runs the same save path as handle destruction, so a closing parent form also pushes the
        /// on-screen values into the structure.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }
        #endregion CODICE NECESSARIO PER AGGIORNARE LA STRUTTURA IN OGNI CASO

        /// <summary>
        /// Riempie la list box con le zone trovate 
        /// </summary>
        /// <param name="lw">L'oggetto list box dove visualizzare le zone</param>
        /// <param name="NumZone">Il numero di zone presenti</param>
        public void RiempiListZone(ref ListView lw, byte NumZone)
        {
            // Rebuilds the list from scratch: NumZone items tagged "0" to NumZone-1 with image 0,
            // then an optional extra item. Example: NumZone 3 gives items tagged "0", "1" and "2",
            // labelled with string 106 followed by "001", "002" and "003".
            lw.Items.Clear();
            lw.BeginUpdate();
            for (int a = 0; a < NumZone; a++)
            {
                object[] b = new object[2];
                b[0] = (a + 1).ToString("000");
                b[1] = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 106, true) + " " + (a + 1).ToString("000");
                // The tag is the zero-based zone index as a string, which is the index into
                // EvacZonePrg; the label shows it one-based with three digits.
                ListViewItem itm = new ListViewItem(b[1].ToString(), 0) { Tag = a.ToString() }; 
                lw.Items.Add(itm);
            }

            // The extra item uses the int tag 65535 and starts with image 2, the selected look;
            // the code treats this tag as the EndMsgGroups entry instead of a zone.
            ListViewItem itm1 = new ListViewItem(StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 113, true), 2) { Tag = 65535 }; 
            // For type "2" the extra item is left out, so only the numbered zones can be chosen.
            if (cmbType.SelectedValue.ToString() != "2") lw.Items.Add(itm1);
            lw.EndUpdate();
        }

        #region Gestione Selezione
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetIcons();
            // The sender is cast so the same handler could serve any ListView; the first selected
            // item in list order wins.
            ListView curLw = (ListView)sender;                  //Trovo quale ListView ha generato l'evento
            int i = -1;
            foreach (ListViewItem Item in curLw.Items)
            {
                if (Item.Selected)
                {
                    // Convert.ToInt32 accepts both tag forms used in the list, the string zone
                    // index and the boxed int 65535.
                    i = Convert.ToInt32(Item.Tag);
                    break;
                }
            }

            // A ListView raises this event also when the old item loses selection and nothing is
            // selected yet; that call finds no item and returns, so the following call does the
            // save and load.
            if (i < 0) return;

            // The zone shown so far is written back before oldRow moves on; dropping this step
            // would lose the edits made to that zone.
            if ((oldRow >= 0))
            {
                UnaZonaToStruct(0, oldRow);
                oldRow = i;
            }
            else oldRow = i;

            // Loads the newly chosen zone, or the end-message groups when i is 65535, into the
            // left panel.
            StructToUnaZona(0, i);
        }

        #endregion

        #region Gestione dei Trasferimenti

        #region Questo blocco va nel form1 in FormToStruct e StructToForm
        //Form in Struttura
        public void FormToStruct()
        {
            try
            {
                // The model string picks the branch: "PRAESIDIA" writes Lan.RemoteEvacPrg and
                // Lan.EvacPrg, and any other value writes CCCom.ComServices.EvacPrg and
                // CCCom.CCOMLocalPrg.LocalEvacPrg.
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                {
                    // SelectedValue holds the "Indice" column, which RiempiComboType stores as the
                    // strings "0", "1" or "2".
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type = Convert.ToByte(cmbType.SelectedValue.ToString());

                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 1)
                    {
                        try
                        {
                            // If the text does not parse, the inner catch keeps the previously
                            // stored IP and the port is still written.
                            byte[] bytes = IPAddress.Parse(txtIp.Text).GetAddressBytes();
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.IP =
                                ((((uint)(bytes[3] * 256) + bytes[2]) * 256u + bytes[1]) * 256u) + bytes[0];
                        }
                        catch (Exception) { }

                        // A port that is not a number from 0 to 65535 throws here, and the outer
                        // catch then skips every later write, ZoneNumber included.
                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Port = Convert.ToUInt16(txtPort.Text);
                    }
                    else if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 2)
                    {
                        // Index 0 stores 0 and indexes 1 to 5 are stored as they are. Example:
                        // "CIE" at index 5 stores 5, and "1" at index 0 stores 0; StructToForm
                        // maps a stored 0 back to index 0.
                        if (cmbAddress.SelectedIndex > 0 && cmbAddress.SelectedIndex < 6)
                        {
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.IP = Convert.ToUInt32(cmbAddress.SelectedIndex);
                        }
                        else
                        {
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.IP = 0;
                        }

                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Port = 0;
                    }

                    // The NumericUpDown maximum is 255, so the byte conversion cannot overflow.
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber = Convert.ToByte(nudZoneNumber.Value);

                    // A zone count of 0 resets all 256 zone entries and the end-message groups:
                    // group links become 65535, messages 0 and the silence flag 0.
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber == 0)
                    {
                        for (int i = 0; i < 256; i++)
                        {
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[i].EvacGroups = 65535;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[i].Message.MsgForActive = 0;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[i].Message.MsgForAlert = 0;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[i].Message.MsgForPreActive = 0;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[i].Message.MsgForStdby = 0;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[i].Flag.Silenceble = 0;
                        }

                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 65535;
                    }
                    // Dummy is set to 65535 on every save, whatever the type and zone count.
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.Dummy = 65535;

                    // With type 2 the end-message groups are always forced to 65535, matching
                    // StructToUnaZona, which hides and overwrites that field for type "2".
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 2) _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = 65535;
                }
                else
                {
                    // Mirrors the PRAESIDIA branch field for field, but the IP lives in
                    // EvacPrg.Address and the zone data lives in CCOMLocalPrg.LocalEvacPrg.
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type = Convert.ToByte(cmbType.SelectedValue.ToString());

                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 1)
                    {
                        try
                        {
                            // Same little-endian packing as the PRAESIDIA branch, so StructToForm
                            // can rebuild the text with new IPAddress(long).
                            byte[] bytes = IPAddress.Parse(txtIp.Text).GetAddressBytes();
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Address.IP =
                                ((((uint)(bytes[3] * 256) + bytes[2]) * 256u + bytes[1]) * 256u) + bytes[0];
                        }
                        catch (Exception) { }

                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Port = Convert.ToUInt16(txtPort.Text);
                    }
                    else if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 2)
                    {
                        // The address starts at 0, so that value remains whenever the combo index
                        // is outside 1 to 5.
                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Address.IP = 0;

                        if (cmbAddress.SelectedIndex > 0 && cmbAddress.SelectedIndex < 6)
                        {
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Address.IP = Convert.ToByte(cmbAddress.SelectedIndex);
                        }
                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Port = 0;
                    }

                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber = Convert.ToByte(nudZoneNumber.Value);

                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber == 0)
                    {
                        for (int i = 0; i < 256; i++)
                        {
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].EvacGroups = 65535;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForActive = 0;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForAlert = 0;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForPreActive = 0;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Message.MsgForStdby = 0;
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[i].Flag.Silenceble = 0;
                        }

                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = 65535;
                    }
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy = 65535;

                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 2) _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = 65535;
                }
            }
            catch (Exception) { }
        }

        //Struttura in Form
        public void StructToForm()
        {
            // Only the controls of the stored type are filled: IP and port for type 1, the address
            // combo for type 2, and neither for type 0.
            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
            {
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 1)
                {
                    // The stored uint has the first octet in its low byte, the same order
                    // FormToStruct used when packing it.
                    var ipAddress = new IPAddress(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.IP);
                    txtIp.Text = ipAddress.ToString();
                    txtPort.Text = Convert.ToString(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Port);
                }
                else if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 2)
                {
                    // A stored value greater than 0 and less than 7 is used directly as the list
                    // index; anything else selects index 0.
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.IP > 0 && _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.IP < 7)
                    {
                        cmbAddress.SelectedIndex = Convert.ToInt32(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.IP);
                    }
                    else
                    {
                        cmbAddress.SelectedIndex = 0;                        
                    }
                }

                // Matching uses the string form because the "Indice" column holds strings; if no
                // row has that value, the current selection is not changed.
                cmbType.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type.ToString();
                nudZoneNumber.Value = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber;
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // handler is called here to apply visibility and build the zone list.
                cmbType_SelectionChangeCommitted(cmbType, EventArgs.Empty);
            }
            else              
            {
                // Non-PRAESIDIA counterpart of the block above, reading CCCom.ComServices.EvacPrg.
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 1)
                {
                    var ipAddress = new IPAddress(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Address.IP);
                    txtIp.Text = ipAddress.ToString();
                    txtPort.Text = Convert.ToString(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Port);
                }
                else if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 2)
                {
                    // Same range check as the PRAESIDIA branch: values from 1 to 6 are used as the
                    // index, and anything else becomes index 0.
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Address.IP > 0 && _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Address.IP < 7)
                    {
                        cmbAddress.SelectedIndex = Convert.ToInt32(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Address.IP);
                    }
                    else
                    {
                        cmbAddress.SelectedIndex = 0;                        
                    }
                }

                // The zone count is set after the type, and the handler below rebuilds the list
                // with that count.
                cmbType.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type.ToString();
                nudZoneNumber.Value = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber;
                cmbType_SelectionChangeCommitted(cmbType, EventArgs.Empty);
            }
        }
        #endregion

        #region FUNZIONI ESTERNE CHE CARICANO LE STRUTTURE CIFRATE IN FORM
        /// <summary>
        /// Riempie la comboBox dell'evacuation print con i valori previsti
        /// </summary>
        /// <param name="cb">L'oggetto Combobox da riempire</param>
        public void RiempiComboType(ref ComboBox cb)
        {
            // Builds a two-column table each time it runs; rows are added with int values, and the
            // string-typed column stores them as "0", "1" and "2".
            DataSet dsEvacType = new DataSet();
            dsEvacType.Tables.Add();

            DataColumn dc10 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc11 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsEvacType.Tables[0].Columns.Add(dc10);
            dsEvacType.Tables[0].Columns.Add(dc11);

            object[] rw = new object[2];

            rw = new object[2];
            // Value 0 is always offered; selecting it hides the address fields and clears the zone
            // count.
            rw[0] = 0;
            rw[1] = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 118, true);
            dsEvacType.Tables[0].Rows.Add(rw);

            // Value 1 is offered for PRAESIDIA nodes, and for other nodes only when
            // AnchiseFunction.IsBitSet reports bit 1 of CCOMLocalPrg.Presence.
            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
            {
                rw = new object[2];
                rw[0] = 1;
                rw[1] = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 119, true);
                dsEvacType.Tables[0].Rows.Add(rw);
                
            }
            else
            {
                if (AnchiseFunction.IsBitSet(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence, 1))
                {
                    rw = new object[2];
                    rw[0] = 1;
                    rw[1] = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 119, true);
                    dsEvacType.Tables[0].Rows.Add(rw);
                }
            }

            // Value 2 is always offered with the localized text 120.
            rw = new object[2];
            rw[0] = 2;
            rw[1] = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 120, true);
            dsEvacType.Tables[0].Rows.Add(rw);

            // A second row also carries value 2, so both entries select the same address mode;
            // SelectedValue "2" picks the first of them.
            rw = new object[2];
            rw[0] = 2;
            rw[1] = "_Vivaldi";
            dsEvacType.Tables[0].Rows.Add(rw);

            // DisplayMember shows the text and ValueMember returns the "Indice" string through
            // SelectedValue.
            cb.DataSource = dsEvacType.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Riempie tutte le comboBox dei messaggi
        /// </summary>
        /// <param name="cb">L'oggetto Combobox da riempire</param>
        public void RiempiComboEvacMsg(ref ComboBox cb)
        {
            // Builds the three message choices with values "0", "1" and "2"; each message combo
            // gets its own table, so the combos do not share a selection.
            DataSet dsMsg = new DataSet();
            dsMsg.Tables.Add();

            DataColumn dc10 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc11 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsMsg.Tables[0].Columns.Add(dc10);
            dsMsg.Tables[0].Columns.Add(dc11);

            object[] rw = new object[2];

            rw = new object[2];
            rw[0] = 0;
            rw[1] = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 114, true);
            dsMsg.Tables[0].Rows.Add(rw);
            
            rw = new object[2];
            rw[0] = 1;
            rw[1] = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 115, true);
            dsMsg.Tables[0].Rows.Add(rw);

            rw = new object[2];
            rw[0] = 2;
            rw[1] = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 116, true);
            dsMsg.Tables[0].Rows.Add(rw);

            // Binding to the DataSource replaces the entries the combo showed before binding.
            cb.DataSource = dsMsg.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        #endregion

        #region FUNZIONI ESTERNE AL FORM
        /// <summary>
        /// Copies one zone from the structure into the left panel. A real zone index fills the
        /// group field, the four message combos and the silence checkbox, while 65535 shows only
        /// the end-message groups. The Panel argument is not read.
        /// </summary>
        private void StructToUnaZona(int Panel, int index)
        {
            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
            {
                // index is used directly as the EvacZonePrg index, so it must be below the array
                // length for every value other than 65535.
                if (index != 65535)
                {
                    txtEndMsgGroups.Text = Convert.ToString(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].EvacGroups);
                    showEvacGroups(true);
                    cmbMsgForStdby.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Message.MsgForStdby.ToString();
                    cmbMsgForPreActive.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Message.MsgForPreActive.ToString();
                    cmbMsgForActive.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Message.MsgForActive.ToString();
                    cmbMsgForAlert.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Message.MsgForAlert.ToString();
                    // The checkbox reflects bit 0 of the zone's Silenceble flag as reported by
                    // AnchiseFunction.IsBitSet.
                    ckbSilenceble.Checked = AnchiseFunction.IsBitSet(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Flag.Silenceble, 0);

                }
                else
                {
                    // The end-message item has no messages or silence flag, so those controls are
                    // hidden and only the group field stays.
                    showEvacGroups(false);
                    txtEndMsgGroups.Text = Convert.ToString(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups);
                    // With type "2" the field is forced to "65535" and every group control is
                    // hidden, matching FormToStruct, which stores 65535 for that type.
                    if ((cmbType.SelectedValue.ToString() == "2"))
                    {
                        txtEndMsgGroups.Text = "65535";
                        txtEndMsgGroups.Visible = false;
                        btnEndMsgGroups.Visible = false;
                        btnViewInG1.Visible = false;
                    }
                }
            }
            else
            {
                // Same mapping for the CCCom branch, reading CCOMLocalPrg.LocalEvacPrg.
                if (index != 65535)
                {
                    txtEndMsgGroups.Text = Convert.ToString(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].EvacGroups);
                    showEvacGroups(true);
                    cmbMsgForStdby.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Message.MsgForStdby.ToString();
                    cmbMsgForPreActive.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Message.MsgForPreActive.ToString();
                    cmbMsgForActive.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Message.MsgForActive.ToString();
                    cmbMsgForAlert.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Message.MsgForAlert.ToString();
                    ckbSilenceble.Checked = AnchiseFunction.IsBitSet(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Flag.Silenceble, 0);
                }
                else
                {
                    showEvacGroups(false);
                    txtEndMsgGroups.Text = Convert.ToString(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups);
                    if ((cmbType.SelectedValue.ToString() == "2"))
                    {
                        txtEndMsgGroups.Text = "65535";
                        txtEndMsgGroups.Visible = false;
                        btnEndMsgGroups.Visible = false;
                        btnViewInG1.Visible = false;
                    }
                }
            }


            // When ControllaLivelloUser returns false for user level 0 and the current user, the
            // editable field and its button are swapped for btnViewInG1, which only shows how many
            // groups are linked.
            if (!AnchiseFunction.ControllaLivelloUser(_RamGlobale, 0, _RamGlobale.CurrentUser.IDUser))
            {
                txtEndMsgGroups.Visible = false;
                btnEndMsgGroups.Visible = false;
                btnViewInG1.Visible = true;
                // The image follows the chain length from CaricaNumGruppi: 0 groups uses image 0,
                // 1 group image 1, and 2 or more image 2. Example: a chain of 3 groups shows image
                // 2, and the value "65535" gives 0 groups and image 0.
                int tipo = CaricaNumGruppi(Convert.ToInt32(txtEndMsgGroups.Text));
                if (tipo == 0) btnViewInG1.ImageIndex = 0;
                else if (tipo == 1) btnViewInG1.ImageIndex = 1;
                else if (tipo > 0) btnViewInG1.ImageIndex = 2;
            }
        }

        /// <summary>
        /// Visualizza o nasconde i comandi relativi agli Evac 
        /// </summary>
        /// <param name="vis">visualizza true o false</param>
        public void showEvacGroups(bool vis)
        {
            // Toggles only the message combos, their labels and the silence controls; the group
            // field and its buttons are handled by the callers.
            cmbMsgForActive.Visible = vis;
            cmbMsgForPreActive.Visible = vis;
            cmbMsgForAlert.Visible = vis;
            cmbMsgForStdby.Visible = vis;
            lblMsgForActive.Visible = vis;
            lblMsgForStdby.Visible = vis;
            lblMsgForPreActive.Visible = vis;
            lblMsgForAlert.Visible = vis;
            lblSilenceble.Visible = vis;
            ckbSilenceble.Visible = vis;
        }

        /// <summary>
        /// Trasferisce al tag traduttore i dati presenti sul form dentro l'indice che corrisponde alla zona selezionata
        /// </summary>
        /// <param name="Panel">numero del Pannello a cui è associato il tag traduttore</param>
        /// <param name="index">l'indice di tags da modificare</param>
        public void UnaZonaToStruct(int Panel, int index)
        {
            // Writes the left panel back into the structure for one zone tag; the Panel argument
            // is not read.
            var leggi = 0;
            foreach (ListViewItem Item in listZone.Items)
            {
                if (Item.Tag.ToString() == index.ToString())
                {
                    leggi = Item.Index;
                    break;
                }
            }
            // Same model split as StructToUnaZona, so a zone always returns to the branch it was
            // loaded from.
            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
            {
                // 65535 stores the text box into EndMsgGroups; any other value writes the zone
                // entry at that index.
                if (index != 65535)
                {
                    // The group text must parse as a ushort; nothing here catches a failure, so it
                    // reaches the caller.
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].EvacGroups = Convert.ToUInt16(txtEndMsgGroups.Text);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Message.MsgForStdby = Convert.ToByte(cmbMsgForStdby.SelectedValue);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Message.MsgForPreActive = Convert.ToByte(cmbMsgForPreActive.SelectedValue);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Message.MsgForActive = Convert.ToByte(cmbMsgForActive.SelectedValue);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Message.MsgForAlert = Convert.ToByte(cmbMsgForAlert.SelectedValue);
                    // Passes the current flag, bit 0 and the checkbox state to
                    // AnchiseFunction.SetBit and stores the result, so the flag's other bits are
                    // handed through rather than rebuilt.
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Flag.Silenceble = AnchiseFunction.SetBit(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[index].Flag.Silenceble, 0, ckbSilenceble.Checked);
                }
                else _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups = Convert.ToUInt16(txtEndMsgGroups.Text);
            }
            else
            {
                // CCCom counterpart of the block above, writing CCOMLocalPrg.LocalEvacPrg.
                if (index != 65535)
                {
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].EvacGroups = Convert.ToUInt16(txtEndMsgGroups.Text);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Message.MsgForStdby = Convert.ToByte(cmbMsgForStdby.SelectedValue);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Message.MsgForPreActive = Convert.ToByte(cmbMsgForPreActive.SelectedValue);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Message.MsgForActive = Convert.ToByte(cmbMsgForActive.SelectedValue);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Message.MsgForAlert = Convert.ToByte(cmbMsgForAlert.SelectedValue);
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Flag.Silenceble = AnchiseFunction.SetBit(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[index].Flag.Silenceble, 0, ckbSilenceble.Checked);
                }
                else _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = Convert.ToUInt16(txtEndMsgGroups.Text);
            }
        }
        #endregion

        #endregion

        #region FUNZIONI INTERNE AL FORM
        private void nudZoneNumber_ValueChanged(object sender, EventArgs e)
        {
            // A count of 0 hides the zone settings and forgets the open zone without saving it, so
            // nothing is written back for that zone.
            if ((nudZoneNumber.Value == 0))
            {
                pnlEvacSettings.Visible = false;
                oldRow = -1;
                listZone.Items.Clear();
            }
            else
            {
                // The open zone is saved before the list is rebuilt, because the rebuild discards
                // the items whose tag maps oldRow back to a zone.
                if ((oldRow >= 0)) UnaZonaToStruct(0, oldRow);
                // The count is at most 255, so the conversion to byte is safe; the list gets that
                // many zones plus the extra item unless the type is "2".
                RiempiListZone(ref listZone, Convert.ToByte(nudZoneNumber.Value));

                pnlEvacSettings.Visible = true;
                // oldRow is cleared while zone 0 loads and then set to 0, so the next selection
                // change saves zone 0 and not a zone from the old list.
                oldRow = -1;
                StructToUnaZona(0, 0);
                oldRow = 0;
                ResetIcons();
                // Zone 0 is marked with image 2, the selected look; the count is at least 1 here,
                // so item 0 exists.
                listZone.Items[0].ImageIndex = 2;
            }
        }

        public void ShowIPorPort(int val)
        {
            // 0 hides every address and zone control, 1 shows IP and port, and 2 shows the address
            // combo; both 1 and 2 show the zone count. Other values change nothing.
            switch (val) {
                case (0):
                    lblIp.Visible = false;
                    txtIp.Visible = false;
                    lblPort.Visible = false;
                    txtPort.Visible = false;
                    lblAddress.Visible = false;
                    cmbAddress.Visible = false;
                    nudZoneNumber.Visible = false;
                    lblZoneNumber.Visible = false;
                    break;
                case (1):
                    lblIp.Visible = true;
                    txtIp.Visible = true;
                    lblPort.Visible = true;
                    txtPort.Visible = true;
                    lblAddress.Visible = false;
                    cmbAddress.Visible = false;
                    nudZoneNumber.Visible = true;
                    lblZoneNumber.Visible = true;
                    break;
                case (2):
                    lblIp.Visible = false;
                    txtIp.Visible = false;
                    lblPort.Visible = false;
                    txtPort.Visible = false;
                    lblAddress.Visible = true;
                    cmbAddress.Visible = true;
                    nudZoneNumber.Visible = true;
                    lblZoneNumber.Visible = true;
                    break;
            }
        }
        /// <summary>
        /// Raised only by user changes; StructToForm also calls it directly after setting the type
        /// in code.
        /// </summary>
        private void cmbType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A null value means the combo is not bound yet, and nothing is changed.
            if (!((cmbType.SelectedValue == null)))
            {
                // SelectedValue is the string "0", "1" or "2", and Convert.ToInt32 turns it into
                // the switch value.
                ShowIPorPort(Convert.ToInt32(cmbType.SelectedValue));

                if ((cmbType.SelectedValue.ToString() == "0"))
                {
                    btnInfo.Visible = false;
                    nudZoneNumber.Value = 0;
                    pnlEvacSettings.Visible = false;
                    oldRow = -1;
                    listZone.Items.Clear();
                    nudZoneNumber.Enabled = false;
                    lblZoneNumber.Enabled = false;
                }
                else if ((cmbType.SelectedValue.ToString() == "2"))
                {
                    btnInfo.Visible = true;
                    nudZoneNumber.Enabled = true;
                    lblZoneNumber.Enabled = true;
                }
                else
                {
                    btnInfo.Visible = false;
                    nudZoneNumber.Enabled = true;
                    lblZoneNumber.Enabled = true;
                }

                // Called directly because the zone count may not have changed, yet the list still
                // has to be rebuilt, since the extra item depends on the type.
                nudZoneNumber_ValueChanged(nudZoneNumber, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs when the control first loads and repeats the constructor's binding and loading,
        /// then opens zone 0 if the node has zones.
        /// </summary>
        private void ucEvac_Load(object sender, EventArgs e)
        {
            oldRow = -1;
            // Rebinding resets the combos, so StructToForm must run again afterwards to reselect
            // the stored values.
            RiempiComboType(ref cmbType);
            RiempiComboEvacMsg(ref cmbMsgForStdby);
            RiempiComboEvacMsg(ref cmbMsgForPreActive);
            RiempiComboEvacMsg(ref cmbMsgForActive);
            RiempiComboEvacMsg(ref cmbMsgForAlert);
            StructToForm();

            // Zone 0 is opened only when the stored count is above 0 and the list was actually
            // built, which guards the Items[0] access below.
            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
            {
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber > 0 && listZone.Items.Count > 0)
                {
                    StructToUnaZona(0, 0);
                    oldRow = 0;
                    ResetIcons();
                    listZone.Items[0].ImageIndex = 2;
                }
            }
            else
            {
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber > 0 && listZone.Items.Count > 0)
                {
                    StructToUnaZona(0, 0);
                    oldRow = 0;
                    ResetIcons();
                    listZone.Items[0].ImageIndex = 2;
                }
            }
        }

        /// <summary>
        /// Also wired to btnViewInG1, so both buttons open the group editor. Nothing happens while
        /// no zone is open (oldRow below 0).
        /// </summary>
        private void btnEndMsgGroups_Click(object sender, EventArgs e)
        {
            int IDGruppo = -1;
            if (!((oldRow < 0)))
            {
                // A real zone reads its EvacGroups start id, while the 65535 item reads
                // EndMsgGroups.
                if (!((oldRow == 65535)))
                {
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    {
                        IDGruppo = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[oldRow].EvacGroups;
                    }
                    else
                    {
                        IDGruppo = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[oldRow].EvacGroups;
                    }
                }
                else
                {
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    {
                        IDGruppo = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups;
                    }
                    else
                    {
                        IDGruppo = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups;
                    }
                }

                // These shared fields on FormMain describe the entry being edited before
                // FormGroupList is opened: tipo 50 for a zone with indice set to the zone, and
                // tipo 51 for the end-message groups with indice 0.
                _Main.pubCommnLine.cabinet = 0;
                _Main.pubCommnLine.loopModulo = 0;
                _Main.pubCommnLine.loopOnModulo = 0;
                if (!((oldRow == 65535))) _Main.pubCommnLine.indice = oldRow;
                else _Main.pubCommnLine.indice = 0;
                _Main.pubCommnLine.tipo = 50;
                if (oldRow == 65535) _Main.pubCommnLine.tipo = 51;
                _Main.pubCommnLine.protocollo = 0;
                _Main.pubCommnLine.tipoDevice = 0;

                // The dialog receives the same node index and the starting group id; ShowDialog
                // blocks until it closes.
                FormGroupList f = new FormGroupList(ref _RamGlobale, _DatiGlobali, IDGruppo, 1, _Main, 0);
                f._A = _A;
                if (!((oldRow == 65535))) f.indiceCommonline = oldRow;
                else f.indiceCommonline = 0;
                // The dialog position is taken from the text box's Left and Top.
                f.Location = new Point(txtEndMsgGroups.Left, txtEndMsgGroups.Top);
                f.ShowDialog();

                // The group id is read again from the structure after the dialog closes, so the
                // field shows whatever the structure now holds for this entry.
                ushort IDGroup = 65535;
                if (!((oldRow == 65535)))
                {
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    {
                        IDGroup = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EvacZonePrg[oldRow].EvacGroups;
                    }
                    else
                    {
                        IDGroup = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[oldRow].EvacGroups;
                    }
                }
                else
                {
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    {
                        IDGroup = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.EvacPrg.EndMsgGroups;
                    }
                    else
                    {
                        IDGroup = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups;
                    }
                }

                txtEndMsgGroups.Text = IDGroup.ToString();

                // Users who pass the level check see the id as text; others get the group-count
                // button with the same image rule as StructToUnaZona.
                if (AnchiseFunction.ControllaLivelloUser(_RamGlobale, 0, _RamGlobale.CurrentUser.IDUser))
                {
                    txtEndMsgGroups.Text = Convert.ToString(IDGroup);
                }
                else
                {
                    txtEndMsgGroups.Visible = false;
                    btnEndMsgGroups.Visible = false;
                    btnViewInG1.Visible = true;
                    int tipo = CaricaNumGruppi(IDGroup);
                    if (tipo == 0) btnViewInG1.ImageIndex = 0;
                    else if (tipo == 1) btnViewInG1.ImageIndex = 1;
                    else if (tipo > 0) btnViewInG1.ImageIndex = 2;
                }
            }

        }
        /// <summary>
        /// Counts the groups in a chain stored in GrupList: it starts at id and follows NextGroup
        /// until the value 65535. Example: id 4 with NextGroup 9, and GrupList[9].NextGroup 65535,
        /// returns 2; id 65535 returns 0.
        /// </summary>
        public int CaricaNumGruppi(int id)
        {
            bool Leggi = true;
            int cntRipetiture = 0;
            int prgLettura = id;
            int numGruppi = 0;

            while (Leggi)
            {
                // Each id other than 65535 is used directly as a GrupList index, so it must lie
                // inside that list.
                if (!(prgLettura == 65535))
                {
                    int a = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[prgLettura].GroupId;
                    numGruppi++;
                    prgLettura = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[prgLettura].NextGroup;
                }
                else
                {
                    Leggi = false;
                }

                cntRipetiture++;

                // After 10000 steps the loop stops whatever the data, so a chain that links back
                // on itself returns at most 10000 instead of looping forever.
                if ((cntRipetiture >= 10000)) Leggi = false;
            }

            return numGruppi;
        }


        /// <summary>
        /// Shows a connection picture in a modal dialog: one image for PRAESIDIA nodes and another
        /// for all other models.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
            {
                FormDialogImage f = new FormDialogImage(PanelAnchise.Properties.Resources.Collegamento_PASO_2);
                f.ShowDialog();
            }
            else
            {
                FormDialogImage f = new FormDialogImage(PanelAnchise.Properties.Resources.Collegamento_C_COM_PASO_CCOM_NEW);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Turns every selected-look icon back into its plain form: images 0 and 2 become 0, and
        /// images 1 and 3 become 1.
        /// </summary>
        private void ResetIcons()
        {
            foreach (ListViewItem Item in listZone.Items)
            {
                Item.ImageIndex = ((Item.ImageIndex == 2) || (Item.ImageIndex == 0)) ? 0 : 1;
            }
        }

        /// <summary>
        /// Runs after the click selection and gives the selected item its selected look: 0 or 2
        /// becomes 2, and 1 or 3 becomes 3. ResetIcons in the selection handler has already cleared
        /// the other items.
        /// </summary>
        private void listZone_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ListView curLw = (ListView)sender;

                foreach (ListViewItem Item in curLw.SelectedItems)
                {
                    Item.ImageIndex = ((Item.ImageIndex == 0) || (Item.ImageIndex == 2)) ? 2 : 3;
                }

                // Focus moves to the settings panel after a click.
                pnlEvacSettings.Focus();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same logic as cmbType_SelectionChangeCommitted, but wrapped in a try block that swallows
        /// every exception.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!((cmbType.SelectedValue == null)))
                {
                    ShowIPorPort(Convert.ToInt32(cmbType.SelectedValue));

                    if ((cmbType.SelectedValue.ToString() == "0"))
                    {
                        btnInfo.Visible = false;
                        nudZoneNumber.Value = 0;
                        pnlEvacSettings.Visible = false;
                        oldRow = -1;
                        listZone.Items.Clear();
                        nudZoneNumber.Enabled = false;
                        lblZoneNumber.Enabled = false;
                    }
                    else if ((cmbType.SelectedValue.ToString() == "2"))
                    {
                        btnInfo.Visible = true;
                        nudZoneNumber.Enabled = true;
                        lblZoneNumber.Enabled = true;
                    }
                    else
                    {
                        btnInfo.Visible = false;
                        nudZoneNumber.Enabled = true;
                        lblZoneNumber.Enabled = true;
                    }

                    nudZoneNumber_ValueChanged(nudZoneNumber, EventArgs.Empty);
                }
            }
            catch (Exception) { }
        }


        #endregion
    }
}
