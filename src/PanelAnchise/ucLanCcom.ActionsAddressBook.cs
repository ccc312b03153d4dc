/*
 * Moves settings between the editing controls of this user control and the shared program
 * structures in _Ram_Globale. Address-book recipients go from the IPModuleAddress rows into a
 * T_LanPrg, and action settings go both ways between the dgAzioni grid, the camera and preset
 * combos and LanActionPrg. The two action grids' selection handlers set the order of calls: they
 * close the editor of the row selected before (oldRow or oldRowActionCentrale), and for dgAzioni
 * also write that row back, before loading the new row and hosting a fresh ucBodyAction editor in
 * pnlActionList. Combo helpers bind two-column string tables whose first row, valued 255, means
 * "none". Paint handlers draw rotated column headers, and small handlers keep related controls in
 * step.
 */
#region Using directives

#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Media;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using NLog;
using System.Security.Cryptography;
using System.IO.Compression;
using System.IO.Ports;
using Ionic.Zip;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using MetroFramework;
using MetroFramework.Controls;
using NAudio.Wave;
using System.Windows.Forms.DataVisualization.Charting;
using Excel = Microsoft.Office.Interop.Excel;
using System.Management;
using System.Net.Sockets;
using PanelAnchise.Properties;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using ClockControl;
using onvif.services;
using System.Net.NetworkInformation;
using System.Web;
using static System.Net.WebRequestMethods;
using KnobControl;

using File = System.IO.File;
using System.Net.Http;
using System.Management;
using System.ServiceModel;
#pragma warning restore 1591
#endregion

namespace PanelAnchise
{
    public partial class ucLanCcom : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Copia le informazioni dall'interfaccia grafica alla struttura per la rubrica dell'indirizzo centrale
        /// </summary>
        public void FormToStructAddressBook(ref AnchiseGeneral.T_LanPrg LanPrg)
        {
            // The 10-byte array is only a placeholder, because each branch below replaces b with
            // the result of GetBytes before reading it.
            byte[] b = new byte[10];
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;

            //Copia dell'operazione
            IPModuleAddress ipmod;
            // Recipient slots run from 0 to 31. When the list is not empty, control i of
            // flpAddressList is cast and used for slot i, so the list is expected to hold one
            // IPModuleAddress row per slot, in slot order.
            for (int i = 0; i < 32; i++)
            {
                if (flpAddressList.Controls.Count > 0)
                {
                    ipmod = (IPModuleAddress)flpAddressList.Controls[i];

                    // The fields of a row are the children of its first container, matched by
                    // Name. Children with any other name are ignored.
                    for (int j = 0; j < ipmod.Controls[0].Controls.Count; j++)
                    {
                        var name = ipmod.Controls[0].Controls[j].Name;

                        switch (name)
                        {
                            case "txtLabel":
                                // In every case below, an empty text or a combo with no selection
                                // leaves the stored value as it was. A blank field keeps the old
                                // value and never clears it.
                                if ((ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text != "")
                                    LanPrg.AddressBook.Recipient[i].Label = (ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text;
                                break;
                            case "txtAddress":
                                if ((ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text != "")
                                {
                                    b = encoding.GetBytes((ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text);
                                    for (int ki = 0; ki < 100; ki++)
                                    {
                                        if (ki < b.Length)
                                            LanPrg.AddressBook.Recipient[i].Address[ki] = b[ki];
                                        else
                                            LanPrg.AddressBook.Recipient[i].Address[ki] = 0;
                                    }
                                }
                                break;
                            case "cmbType":
                                // The combo's position, not its text, becomes the stored code, so
                                // the order of the items in cmbType defines the Tipo values.
                                if ((ipmod.Controls[0].Controls[j] as System.Windows.Forms.ComboBox).SelectedIndex >= 0)
                                    LanPrg.AddressBook.Recipient[i].Tipo = Convert.ToByte((ipmod.Controls[0].Controls[j] as System.Windows.Forms.ComboBox).SelectedIndex);
                                break;
                            case "cmbEncryption":
                                // The encryption code is likewise the position of the selected
                                // item in cmbEncryption.
                                if ((ipmod.Controls[0].Controls[j] as System.Windows.Forms.ComboBox).SelectedIndex >= 0)
                                    LanPrg.AddressBook.Recipient[i].Encryption = Convert.ToByte((ipmod.Controls[0].Controls[j] as System.Windows.Forms.ComboBox).SelectedIndex);
                                break;
                            case "txtPort":
                                // Convert.ToUInt16 throws on non-numeric text or on values above
                                // 65535. Nothing in this method catches that, so the exception
                                // reaches the caller, and the slots that follow are not copied.
                                if ((ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text != "")
                                    LanPrg.AddressBook.Recipient[i].Port = Convert.ToUInt16((ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text);
                                break;
                            case "txtCodCli":
                                if ((ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text != "")
                                {
                                    // The client code gets the same treatment as the address but
                                    // in a 6-byte field. For example, "1234" becomes 0x31 0x32
                                    // 0x33 0x34 0 0.
                                    b = encoding.GetBytes((ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text);
                                    for (int ki = 0; ki < 6; ki++)
                                    {
                                        if (ki < b.Length)
                                            LanPrg.AddressBook.Recipient[i].CodCliente[ki] = b[ki];
                                        else
                                            LanPrg.AddressBook.Recipient[i].CodCliente[ki] = 0;
                                    }
                                }
                                break;
                            case "txtKey":
                                // This continue belongs to the child loop. When the row has no
                                // ckbEsadecimale checkbox, the key is skipped and the loop moves
                                // to the next child control.
                                if (ipmod.Controls[0].Controls.Find("ckbEsadecimale",true).Length<=0)
                                    continue;
                                CheckBox chkbox = (CheckBox)ipmod.Controls[0].Controls.Find("ckbEsadecimale", true)[0];
                                // In text mode each character of ipmod.txtKey becomes its
                                // character code. Convert.ToByte throws for codes above 255, and
                                // the catch leaves that key byte unchanged. Positions past the
                                // text are padded with 32. For example, "abc" gives 97 98 99
                                // followed by 29 bytes of 32.
                                if (chkbox.Checked == false)
                                {
                                    if ((ipmod.Controls[0].Controls[j] as System.Windows.Forms.TextBox).Text != "")
                                    {
                                        for (int ki = 0; ki < 32; ki++)
                                        {
                                            if (ki < ipmod.txtKey.Text.Length)
                                            {
                                                try
                                                {
                                                    LanPrg.AddressBook.Recipient[i].Key[ki] = Convert.ToByte(Convert.ToChar(ipmod.txtKey.Text.Substring(ki, 1)));

                                                }
                                                catch (Exception)
                                                { }
                                            }
                                            else
                                                LanPrg.AddressBook.Recipient[i].Key[ki] = 32;
                                        }
                                    }
                                }
                                else
                                {
                                    string key = string.Empty;
                                    // In hex mode, txtKeyHex holds space-separated tokens parsed
                                    // in base 16. Missing tokens, and tokens that fail to parse or
                                    // exceed FF, store 32. For example, "1F A0 zz" gives 0x1F 0xA0
                                    // 32 and then 29 more bytes of 32.
                                    string[] bytes = ipmod.txtKeyHex.Text.Split(' ');

                                    for (int ki2 = 0; ki2 < 32; ki2++)
                                    {
                                        if (ki2 < bytes.Length)
                                        {
                                            try
                                            {                                              
                                                LanPrg.AddressBook.Recipient[i].Key[ki2] = Convert.ToByte(bytes[ki2],16);
                                                                                
                                            }
                                            catch(Exception )
                                            {
                                                LanPrg.AddressBook.Recipient[i].Key[ki2] = 32;
                                            }
                                        }
                                        else
                                        {
                                            LanPrg.AddressBook.Recipient[i].Key[ki2] = 32;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copia le informazioni dall'interfaccia grafica alla struttura per le azioni
        /// </summary>
        private void FormToAction(int LastRow)
        {
            try
            {
                // The position of the matching grid row, or -1 when no row has this action number.
                int indiceAzione = -1;
                if (LastRow >= 0)
                {


                    // Pushes a pending checkbox edit into its cell value. Without this, the
                    // checkbox the user just clicked would still read its old state.
                    dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);

                    foreach (DataGridViewRow row in this.dgAzioni.Rows)
                    {

                        // The action number is matched through the "Index" cell rather than taken
                        // as the row position. The row position is then used to read the cells.
                        if (row.Cells["Index"].Value != null)
                            if (Convert.ToByte(row.Cells["Index"].Value) == LastRow)
                            {
                                indiceAzione = Convert.ToByte(row.Index);
                                break;
                            }
                    }

                    if (indiceAzione >= 0)
                    {
                        // Cell 0 holds the label. If it is null, ToString throws, and the catch at
                        // the end of the method skips every field written after this one.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Label = dgAzioni.Rows[indiceAzione].Cells[0].Value.ToString();
                        // The mask is rebuilt from zero, so unchecked recipients clear their bits.
                        // Checkbox column i+1 sets bit i. For example, ticks in columns 1 and 3
                        // set bits 0 and 2, giving 0x00000005.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].MaskIP = 0x00000000;

                        for (byte i = 0; i < 32; i++)
                        {
                            if (dgAzioni.Rows[indiceAzione].Cells[(i + 1)].Value != null)
                            {
                                if (Convert.ToBoolean(dgAzioni.Rows[indiceAzione].Cells[(i + 1)].Value.ToString()))
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].MaskIP |= (uint)(0x00000001) << i;
                                }
                            }
                        }
                    }
                    // Value "255" is the "none" row of the camera combo. Both "none" and no
                    // selection store 0xFF for the camera and for both presets. A real camera with
                    // a preset of "255" or no preset stores 0xFF for that preset only.
                    if (cmbCamera.SelectedValue != null)
                    {
                        if (cmbCamera.SelectedValue.ToString() != "255")
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.camera = Convert.ToByte(cmbCamera.SelectedValue.ToString());
                            if (cmbPreset.SelectedValue != null)
                            {
                                if (cmbPreset.SelectedValue.ToString() != "255")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = Convert.ToByte(cmbPreset.SelectedValue.ToString());
                                }
                                else
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 0xFF;
                                }
                            }
                            else
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 0xFF;
                            if (cmbPreset2.SelectedValue != null)
                            {
                                if (cmbPreset2.SelectedValue.ToString() != "255")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = Convert.ToByte(cmbPreset2.SelectedValue.ToString());
                                }
                                else
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 0xFF;
                                }
                            }
                            else
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 0xFF;

                        }
                        else
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.camera = 0xFF;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 0xFF;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 0xFF;
                        }

                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.camera = 0xFF;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 0xFF;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 0xFF;
                    }

                    // Convert.ToByte throws on non-numeric text or values above 255. The catch
                    // below then skips the body index and the snapshot flag.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Attach = Convert.ToByte(textBox21.Text);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyIdx = Convert.ToByte(textBox22.Text);

                    // Bit 1 of the body flags is the SD snapshot option. It is set when the box
                    // is checked and cleared when it is unchecked.
                    if (ckbSnpshotSD.Checked == true)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Flags |= 1 << 1;
                    else if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Flags & (1 << 1)) != 0)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Flags ^= 1 << 1;


                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. Fields assigned before the failure keep their new
                // values, so the action can be left partly updated.
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Copia le informazioni dalla struttura all'interfaccia grafica per le azioni
        /// </summary>
        /// <param name="index"></param>
        public void StructToAction(int index)
        {
            // Loads the camera, presets, attachment, body index and snapshot flag of one action
            // into the panel. The label and recipient mask are not set here.
            panelAction.Visible = true;
            textBox21.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].Attach.ToString();
            textBox22.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].BodyIdx.ToString();

            // The values are written as strings because the bound "Indice" column is typed as
            // string. A stored 0xFF becomes "255" and selects the "none" row.
            cmbCamera.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].Camera.camera.ToString();
            // Setting SelectedValue from code does not raise SelectionChangeCommitted, so the
            // handler is called directly. It refills the preset combos for this camera, which must
            // happen before their values are set, or the stored preset may not be in the list.
            cmbCamera_SelectionChangeCommitted(cmbCamera, System.EventArgs.Empty);
            cmbPreset.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].Camera.preset1.ToString();
            cmbPreset2.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].Camera.preset2.ToString();
            // Bit 1 of the body flags drives the SD snapshot checkbox, the same bit FormToAction
            // writes.
            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].BodyAction.Flags & (1 << 1)) != 0)
                ckbSnpshotSD.Checked = true;
            else
                ckbSnpshotSD.Checked = false;
        }
        /// <summary>
        /// Copia le informazioni dalla struttura all'interfaccia grafica per le azioni
        /// </summary>
        /// <param name="index"></param>
        private void StructToUnBodyAction(int index)
        {
            // _A is handed to the editor, so slot 5 carries the action index with it.
            this._A[5] = index;

            int protocollo = 11;
            // Actions of this grid always use protocollo 11. typeBodyAction 2 marks this editor,
            // while the central action grid uses 3.
            ucBodyAction body1 = new ucBodyAction(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].BodyAction, protocollo);
            body1.typeBodyAction = 2;
            body1.protocollo = protocollo;
            pnlActionList.Controls.Add(body1);

            // Places panelAction directly below the editor and raises it above the other controls
            // in the panel.
            panelAction.Left = body1.Left;
            panelAction.Top = body1.Top + body1.Height;
            panelAction.BringToFront();
            panelAction.Refresh();
        }
        /// <summary>
        /// Copia le informazioni dall'interfaccia grafica alla struttura per le azioni
        /// </summary>
        /// <param name="p"></param>
        /// <param name="oldRow"></param>
        private void UnBodyActionToStruct(int p, int oldRow)
        {
            try
            {
                // Removes the hosted ucBodyAction editors from pnlActionList and copies nothing; p
                // and oldRow are not read.
                if (pnlActionList.Controls.Count > 0)
                {
                    if (pnlActionList.Controls.Find("ucBodyAction", true).Length != 0)
                    {
                        ucBodyAction body = new ucBodyAction();
                        // The editor is found by its control Name "ucBodyAction". It is disposed
                        // and then removed from the panel.
                        body = (ucBodyAction)pnlActionList.Controls["ucBodyAction"];
                        body.Dispose();

                        pnlActionList.Controls.Remove(body);

                        // After that, any control of type ucBodyAction still in the panel is
                        // removed as well.
                        foreach (System.Windows.Forms.Control ctrl in pnlActionList.Controls)
                        {
                            if (ctrl is ucBodyAction)
                                pnlActionList.Controls.Remove(ctrl);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Riempi la combo delle time zone
        /// </summary>
        public void RiempiComboTimeZone(ref System.Windows.Forms.ComboBox cmb)
        {
            TimeZoneInfo localZone = TimeZoneInfo.Local;
            // Builds one row per entry of Times_Zones, in that order. Indice holds TZ_STRING and
            // Descrizione holds LOCATION, so SelectedValue returns the time-zone string.
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dcIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dcIndice);
            ds.Tables[0].Columns.Add(dcDescrizione);

            foreach (AnchiseGeneral.T_TIMES_ZONES tZone in _Ram_Globale.Times_Zones)
            {
                object[] row = new object[2];
                row = new object[2];
                row[0] = tZone.TZ_STRING;
                row[1] = tZone.LOCATION;
                ds.Tables[0].Rows.Add(row);
            }
            // DataSource is bound first, and DisplayMember and ValueMember then pick the shown and
            // returned columns.
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";
        }
        /// <summary>
        /// Caricamento delle camere 
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        public void RiempiComboCamera(ref System.Windows.Forms.ComboBox cb, byte Cluster, byte Panel, byte Lan)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn dcIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dcIndice);
            ds.Tables[0].Columns.Add(dcDescrizione);

            object[] row = new object[2];
            object[] row2 = new object[2];
            // The first row, valued 255, is the "none" choice, with its text taken from the shared
            // string table.
            row2[0] = 255;
            row2[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 136, true);
            ds.Tables[0].Rows.Add(row2);
            // Scans at most 200 camera slots and stops at the end of the array. Slots with an
            // empty ip or a negative pre are skipped, and a null array yields only the "none" row.
            // The value is the slot index, matching Camera.camera. For example, if slot 1 is
            // empty, the combo holds 255, 0 and 2.
            for (int i = 0; i < 200; i++)
            {
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif == null)
                    continue;
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif.Length <= i)
                    break;
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip == "")
                    continue;
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].pre < 0)
                    continue;
                int j = i + 1;
                {
                    row = new object[2];
                    row[0] = i;
                    // The shown text is the camera description followed by a space and its IP.
                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].descrizione + " " +
                           _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip
                       ;
                    ds.Tables[0].Rows.Add(row);
                }
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }


        /// <summary>
        /// Caricamento dei preset
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="Cluster"></param>
        /// <param name="Panel"></param>
        public void RiempiComboPreset(ref System.Windows.Forms.ComboBox cb, byte Cluster, byte Panel, byte Camera)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dcIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dcDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dcIndice);
            ds.Tables[0].Columns.Add(dcDescrizione);

            object[] row = new object[2];
            object[] row2 = new object[2];
            row2[0] = 255;
            row2[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 136, true);
            ds.Tables[0].Rows.Add(row2);
            // Presets are listed only when the camera array and the camera's ListaPreset exist and
            // its ptz field is "1". Otherwise the combo holds only the "none" row. Each value is
            // the preset's position in ListaPreset, and empty names are skipped.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif != null)
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[Camera].ptz == "1")
                    {
                        for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset.Length; i++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset[i] != "")
                            {
                                int j = i + 1;
                                {
                                    row = new object[2];
                                    row[0] = i;
                                    row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset[i];
                                    ds.Tables[0].Rows.Add(row);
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
        /// mode picks the list, and sel becomes SelectedIndex. sel must be -1 or within the item
        /// count, or the combo throws ArgumentOutOfRangeException. An unknown mode leaves the combo
        /// unchanged.
        /// </summary>
        private void CaricaCombo(string mode, ref System.Windows.Forms.ComboBox cmb, int sel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn dcIndice = new DataColumn("N°", Type.GetType("System.String"));
            DataColumn dcDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dcIndice);
            ds.Tables[0].Columns.Add(dcDescrizione);

            switch (mode)
            {
                // PORT offers two rows, 255 and 0, each with text from the string table.
                case "PORT":
                    object[] row1 = new object[2];
                    row1[0] = 255;
                    row1[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 402, true);
                    ds.Tables[0].Rows.Add(row1);

                    object[] row2 = new object[2];
                    row2[0] = 0;
                    row2[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 185, true);
                    ds.Tables[0].Rows.Add(row2);

                    cmb.DataSource = ds.Tables[0];
                    cmb.DisplayMember = "Descrizione";
                    cmb.ValueMember = "N°";
                    cmb.SelectedIndex = sel;
                    break;
                case "PARI":
                    // Unbinding first lets the new table take effect cleanly. In PARI, value 1 is
                    // shown with string 171 and value 2 with string 170.
                    cmb.DataSource = null;
                    for (int i = 0; i < 3; i++)
                    {
                        object[] row = new object[2];
                        row[0] = i;
                        if (i == 0)
                            row[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 169, true);
                        else if (i == 1)
                            row[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 171, true);
                        else if (i == 2)
                            row[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 170, true);
                        ds.Tables[0].Rows.Add(row);
                    }
                    cmb.DataSource = ds.Tables[0];
                    cmb.DisplayMember = "Descrizione";
                    cmb.ValueMember = "N°";
                    cmb.SelectedIndex = sel;
                    break;
                // STBT offers values 0 and 1, shown as "1" and "2".
                case "STBT":
                    cmb.DataSource = null;
                    for (int i = 0; i < 2; i++)
                    {
                        object[] row = new object[2];
                        row[0] = i;
                        if (i == 0)
                            row[1] = "1";
                        else if (i == 1)
                            row[1] = "2";
                        ds.Tables[0].Rows.Add(row);
                    }
                    cmb.DataSource = ds.Tables[0];
                    cmb.DisplayMember = "Descrizione";
                    cmb.ValueMember = "N°";
                    cmb.SelectedIndex = sel;
                    break;

                case "BaudRate":
                    // A combo's Items cannot be changed while DataSource is set, so this mode and
                    // the two below expect an unbound combo. The items are plain integers rather
                    // than value and description pairs.
                    cmb.Items.Clear();
                    cmb.Items.Add(300);
                    cmb.Items.Add(600);
                    cmb.Items.Add(1200);
                    cmb.Items.Add(2400);
                    cmb.Items.Add(4800);
                    cmb.Items.Add(9600);
                    cmb.Items.Add(19200);
                    cmb.Items.Add(38400);
                    cmb.Items.Add(57600);
                    cmb.Items.Add(115200);
                    cmb.SelectedIndex = sel;
                    break;
                case "DataBit":
                    cmb.Items.Clear();
                    cmb.Items.Add(7);
                    cmb.Items.Add(8);
                    cmb.SelectedIndex = sel;
                    break;
                case "HandShake":
                    cmb.Items.Clear();
                    // HandShake has a single item, so sel must be 0 or -1.
                    cmb.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 181, true));
                    cmb.SelectedIndex = sel;
                    break;
                default:
                    break;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards the click to the first hosted editor. If the panel is empty or holds
                // another control, the exception is swallowed and nothing happens.
                ucBodyAction ab = (ucBodyAction)pnlActionList.Controls[0];
                ab.btnClear_Click(null, EventArgs.Empty);
            }
            catch (Exception)
            {
                ;
            }
        }

        private void cmbCamera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            byte Cluster = Convert.ToByte(_A[0]);
            byte Panel = Convert.ToByte(_A[1]);
            byte Camera = 255;
            // With no selection, or with the "none" value 255, the preset combos keep their
            // current contents. Otherwise both are refilled with the selected camera's presets.
            if (cmbCamera.SelectedValue == null)
                return;
            Camera = Convert.ToByte(cmbCamera.SelectedValue.ToString());
            if (cmbCamera.SelectedValue.ToString() == "255")
                return;
            RiempiComboPreset(ref cmbPreset, Cluster, Panel, Camera);
            RiempiComboPreset(ref cmbPreset2, Cluster, Panel, Camera);
        }

        /// <summary>
        /// Selezione delle azioni
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAzioni_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            int indice = -1;
            // Takes the first selected row. Its position is converted with Convert.ToByte, which
            // throws for positions above 255.
            foreach (DataGridViewRow row in dg.Rows)
            {
                if (row.Selected)
                {
                    indice = Convert.ToByte(row.Index);
                    break;
                }
            }
            if (indice >= 0)
            {
                pnlActionList.BringToFront();
                // If a row was selected before, its editor is removed and its values are written
                // back before oldRow moves. When no row is selected, oldRow is kept, so the next
                // selection writes back that earlier row.
                if (oldRow >= 0)
                {

                    UnBodyActionToStruct(0, oldRow);
                    FormToAction(oldRow);

                    oldRow = indice;


                }
                else
                    oldRow = indice;

                // Both calls use the new grid position; by now oldRow equals indice. The editor is
                // built first, then the panel fields are loaded.
                StructToUnBodyAction(indice);
                StructToAction(oldRow);
            }
            else
                pnlActionNoSelect.BringToFront();
        }
        /// <summary>
        /// Selezione delle azioni
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgAzioniCentrale_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            int indice = -1;
            foreach (DataGridViewRow row in dg.Rows)
            {
                if (row.Selected)
                {
                    indice = Convert.ToByte(row.Index);
                    break;
                }
            }
            // Delete and Clear are enabled only from row 2 on, so rows 0 and 1 can be neither
            // deleted nor cleared.
            btnActionDel.Enabled = indice > 1;
            btnClear.Enabled = indice > 1;
            if (indice >= 0)
            {
                // While onLoad is set, the editor is not rebuilt and oldRowActionCentrale does not
                // move.
                if (!onLoad)
                {

                    pnlActionList.BringToFront();
                    if (this.oldRowActionCentrale >= 0)
                    {

                        // Closes the previous row's editor and trims the labels of all rows before
                        // the new editor is created.
                        UnBodyActionToStructAzioneCen(0, oldRowActionCentrale);

                        this.oldRowActionCentrale = indice;

                    }
                    else
                        this.oldRowActionCentrale = indice;
                    StructToUnBodyActionCen(0, indice);

                }
            }
            else
                pnlActionNoSelect.BringToFront();
        }

        private void dgAzioniCentrale_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Columns 1 to 32 are the recipient checkboxes. A click changes the mix of
                // recipient types, so the event code is recalculated for the current action and
                // pushed to the hosted editor. This happens only when the panel holds exactly one
                // control.
                if (e.ColumnIndex >= 1 && e.ColumnIndex <= 32)
                {
                    dgAzioniCentrale.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    dgAzioniCentrale.EndEdit();
                    int protocollo = -1;
                    if (oldRowActionCentrale >= 0)
                    {
                        TrovaCodiceEventoInviato(ref protocollo, oldRowActionCentrale);
                        if (pnlActionList.Controls.Count == 1)
                        {
                            ucBodyAction body = (ucBodyAction)pnlActionList.Controls[0];
                            body.protocollo = protocollo;
                            body.AggiornaCodiceEventoInviato();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Struttura il primo body dell'azione
        /// </summary>
        /// <param name="p"></param>
        /// <param name="index"></param>
        private void StructToUnBodyActionCen(int p, int index)
        {
            // Clearing first ensures that only one editor is hosted, which the checks on
            // Controls.Count == 1 elsewhere rely on.
            pnlActionList.Controls.Clear();
            this._A[5] = index;

            int protocollo = -1;
            // protocollo stays -1 unless the action's recipients share one type that has a code.
            TrovaCodiceEventoInviato(ref protocollo, index);
            ucBodyAction body1 = new ucBodyAction(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.Action[index].BodyAction, protocollo);
            body1.Dock = DockStyle.Fill;
            body1.Height = this.Height;
            // typeBodyAction 3 marks the central-action editor, bound to
            // DialerCompact.Action[index].BodyAction.
            body1.typeBodyAction = 3;
            body1.protocollo = protocollo;
            pnlActionList.Controls.Add(body1);

            pnlActionList.Refresh();
        }

        private void TrovaCodiceEventoInviato(ref int CodiceEventoInviato, int index)
        {
            // One slot per recipient column, holding -1 when unchecked and the recipient's NumTel
            // Tipo when checked. Only the first grid row whose IndiceAction equals index is read,
            // and if no row matches, every slot stays -1.
            int[] tipo = new int[32];
            int tipoProcedura;
            for (int i = 0; i < 32; i++)
            {
                tipo[i] = -1;
            }
            for (int i = 0; i < dgAzioniCentrale.RowCount; i++)
            {
                if (index == Convert.ToInt32(dgAzioniCentrale.Rows[i].Cells["IndiceAction"].Value))
                {
                    for (int j = 0; j < 32; j++)
                    {
                        if (Convert.ToBoolean(dgAzioniCentrale.Rows[i].Cells[j + 1].Value))
                        {
                            tipo[j] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[j].Tipo;
                        }
                    }
                    break;
                }
            }

            tipoProcedura = -1;
            // The first checked recipient, by column order, whose Tipo is 0, 1 or 4 sets
            // tipoProcedura. Checked recipients of other types are passed over here.
            for (int j = 0; j < 32; j++)
            {
                if (tipo[j] == 0)
                {
                    tipoProcedura = 0;
                    break;
                }
                else if (tipo[j] == 1)
                {
                    tipoProcedura = 1;
                    break;
                }
                else if (tipo[j] == 4)
                {
                    tipoProcedura = 4;
                    break;
                }
            }



            if (tipoProcedura >= 0)
            {
                bool indiceUguale = true;
                // Every checked recipient must have that same Tipo. A checked recipient of any
                // other type, including types outside 0, 1 and 4, cancels the result. For example,
                // recipients with Tipo 1 in column 0 and Tipo 0 in column 5 leave the code
                // unchanged.
                for (int j = 0; j < 32; j++)
                {
                    if (tipo[j] >= 0)
                    {

                        if (tipoProcedura != tipo[j])
                        {
                            indiceUguale = false;
                            break;
                        }
                    }
                }

                //Codice Evento SIA
                if (indiceUguale)
                {
                    // Tipo 0 maps to 11, Tipo 1 to 7 and Tipo 4 to 4. If no code applies, the ref
                    // argument keeps the value the caller passed in, which is -1 at every call
                    // shown here.
                    if (tipoProcedura == 0)
                        CodiceEventoInviato = 11;
                    else if (tipoProcedura == 1)
                        CodiceEventoInviato = 7;
                    else if (tipoProcedura == 4)
                        CodiceEventoInviato = 4;
                }
            }
        }

        private void UnBodyActionToStructAzioneCen(int p, int oldRow)
        {
            // The hosted editor is disposed and removed only when it is the panel's single
            // control.
            if (pnlActionList.Controls.Count == 1)
            {
                foreach (System.Windows.Forms.Control c in pnlActionList.Controls)
                {
                    if (c is ucBodyAction)
                    {
                        ucBodyAction body = (ucBodyAction)pnlActionList.Controls[0];
                        body.Dispose();
                        pnlActionList.Controls.Remove(body);
                    }
                }
            }


            // Committing and ending the edit makes a label still being typed visible in the cell
            // value before the labels are trimmed.
            dgAzioniCentrale.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgAzioniCentrale.EndEdit();

            for (int i = 0; i < dgAzioniCentrale.RowCount; i++)
            {
                int IndiceAzione = Convert.ToInt32(dgAzioniCentrale.Rows[i].Cells["IndiceAction"].Value);

                //Testo Azione Proprietario
                if (dgAzioniCentrale.Rows[i].Cells[0].Value != null)
                {
                    // Labels are cut to 19 characters in every row, not only in oldRow. For
                    // example, a 25-character label keeps its first 19 characters.
                    if (dgAzioniCentrale.Rows[i].Cells[0].Value.ToString().Length > 19)
                        dgAzioniCentrale.Rows[i].Cells[0].Value = dgAzioniCentrale.Rows[i].Cells[0].Value.ToString().Substring(0, 19);
                }
            }
        }

        private void dgAzioniCentrale_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the header cells of the 32 recipient columns are drawn here. Other headers and
            // body cells keep the default painting.
            if (e.RowIndex == -1 && e.ColumnIndex >= 1 && e.ColumnIndex <= 32)
            {
                e.PaintBackground(e.ClipBounds, true);
                Rectangle r = dgAzioniCentrale.GetColumnDisplayRectangle(e.ColumnIndex, true);
                // The text is measured with the cell font, and its width becomes the needed header
                // height. The header only grows and never shrinks.
                Size s = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);

                if (dgAzioniCentrale.ColumnHeadersHeight < s.Width)
                {
                    dgAzioniCentrale.ColumnHeadersHeight = s.Width;
                }
                // After translating by (0, w) and rotating by -90 degrees, a drawing point (x, y)
                // lands on the device at (y, w - x). With x = r.Y - (H - w) and y = r.X, the text
                // starts at (r.X, H - r.Y) and runs upward.
                e.Graphics.TranslateTransform(0, s.Width);
                e.Graphics.RotateTransform(-90);
                e.Graphics.DrawString(e.Value.ToString(), this.Font, Brushes.White, r.Y - (dgAzioniCentrale.ColumnHeadersHeight - s.Width), r.X);
                // The two undo steps run in reverse order, so the transform is back to where it
                // was before the drawing.
                e.Graphics.RotateTransform(90);
                e.Graphics.TranslateTransform(0, -s.Width);

                e.Handled = true;
                // Handled stops the default header painting, and each rotated column is fixed at
                // 25 pixels wide.
                dgAzioniCentrale.Columns[e.ColumnIndex].Width = 25;
            }
        }

        private void dgAzioni_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Same rotated header drawing as for the central grid, but with no upper bound, so
            // every column from 1 on gets it.
            if (e.RowIndex == -1 && e.ColumnIndex >= 1)
            {
                e.PaintBackground(e.ClipBounds, true);
                Rectangle r = dgAzioni.GetColumnDisplayRectangle(e.ColumnIndex, true);
                Size s = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);
                if (dgAzioni.ColumnHeadersHeight < s.Width)
                {
                    dgAzioni.ColumnHeadersHeight = s.Width;
                }
                e.Graphics.TranslateTransform(0, s.Width);
                e.Graphics.RotateTransform(-90);
                e.Graphics.DrawString(e.Value.ToString(), this.Font, Brushes.White, r.Y - (dgAzioni.ColumnHeadersHeight - s.Width), r.X);
                e.Graphics.RotateTransform(90);
                e.Graphics.TranslateTransform(0, -s.Width);
                e.Handled = true;
                dgAzioni.Columns[e.ColumnIndex].Width = 25;
            }
        }

        private void ckbBacnet_CheckedChanged(object sender, EventArgs e)
        {
            // The BACnet panel flag, its three text fields and its tab button all follow the
            // checkbox. abilitBacnet is called last, after BacnetEnbled is set.
            this.pnl_bacnet.BacnetEnbled   = ckbBacnet.Checked;
            this.txtDeviceID.Enabled       = ckbBacnet.Checked;
            this.txtDeviceName.Enabled     = ckbBacnet.Checked;
            this.txtPassBacnet.Enabled     = ckbBacnet.Checked;
            this.btnBacnetTab.Visible      = ckbBacnet.Checked;
            this.pnl_bacnet.abilitBacnet();
        }

        private void ckbSSL_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle overwrites the web port with 443 or 80, replacing any custom port
            // already typed.
            if (ckbSSL.Checked)
                this.txtWebPort.Text = "443";
            else
                this.txtWebPort.Text = "80";
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Toggles whether the mail password is shown as masked characters.
            if (txtMailPass.UseSystemPasswordChar)
                    txtMailPass.UseSystemPasswordChar = false;
            else
                txtMailPass.UseSystemPasswordChar = true;
        }

        private void ckbSIA_IP2RX_compatible_CheckedChanged(object sender, EventArgs e)
        {
            // Checking this box also checks ckbSiaEventLabel. Unchecking it leaves that box as it
            // is.
            if(ckbSIA_IP2RX_compatible.Checked) 
                ckbSiaEventLabel.Checked = true;
        }
    }
}
