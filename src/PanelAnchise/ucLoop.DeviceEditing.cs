/*
 * Keeps the device grid, the per-device editor panel and the device array reached through
 * LanCluster, Nodo, LoopModulePrg, LoopPrg and the entries of _A in step with one another.
 * FormToStruct writes the editor back into the array before it is torn down, and StructToForm and
 * StructToUnDevice load the selected slot into it. UnDeviceToStruct and CreatePointElement turn
 * array entries into grid cells. AggiungiDevice and EliminaDevice add and remove slots,
 * exportLabel and importLabel move labels through CSV, ScriviLoop sends the whole node to the
 * panel, and AggiornaLogico rebuilds the view. oldRow, AggiornaStruttura and updateOnChange are
 * shared state that these steps set and read in order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using System.IO;

namespace PanelAnchise
{
    public partial class ucLoop : UserControl
    {


        /// <summary>
        /// Runs only while pnlLoopSettings holds exactly one control and comm_line's MultiProgram
        /// is 0; otherwise the editor is left in place and nothing is written.
        /// </summary>
        public void FormToStruct()
        {//DALLA GRAFICA ALLA STRUTTURA

            if (pnlLoopSettings.Controls.Count == 1)
            {
                if (comm_line.MultiProgram == 0)
                {
                    // With a selected row, the editor's values are written by ref into that slot's
                    // CommonLinePrg before the editor is destroyed, so edits are not lost when the
                    // selection changes.
                    if (oldRow >= 0)
                    {
                        comm_line.FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[oldRow].CommonLinePrg);
                        comm_line.CommonLinePrgDestroyed();
                        comm_line.Dispose();
                    }
                    else
                    {
                        // With no selected row there is nothing to write, so AggiornaStruttura is
                        // held false while the editor is torn down and set back to true
                        // afterwards.
                        AggiornaStruttura = false;
                        comm_line.CommonLinePrgDestroyed();
                        comm_line.Dispose();
                        AggiornaStruttura = true;
                    }
                }
            }
        }

        public void StructToForm()
        {
            //DALLA STRUTTURA ALLA GRAFICA
            if (oldRow >= 0)
            {
                // A negative oldRow means nothing is selected, and the editor is then left
                // unloaded.
                StructToUnDevice(oldRow);
            }

        }
        /// <summary>
        /// Despite its name, this copies from the array into the grid: it finds the row for slot
        /// oldRow and refreshes its label and zone cells. The parameter hides the field of the same
        /// name.
        /// </summary>
        public void UnDeviceToStruct(int oldRow)
        {
            try
            {
                if (pnlLoopSettings.Controls.Count == 1)
                {
                    foreach (DataGridViewRow row in dgDevice.Rows)
                    {
                        // The first cell holds text such as "007", which Convert.ToByte turns into
                        // 7 for the comparison with the slot number.
                        if (Convert.ToByte(row.Cells[0].Value) == oldRow)
                        {
                            row.Cells[1].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[oldRow].CommonLinePrg.Label;
                            int z = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[oldRow].CommonLinePrg.Zona;
                            // The zone cell shows the zone label followed by its one-based number,
                            // so zone 0 reads as "Label (1)". Values above 1000 give an empty
                            // cell.
                            if (z <= 1000)
                                row.Cells[2].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[z].Label + " (" + Convert.ToString(z + 1) + ")";
                            else
                                row.Cells[2].Value = "";
                            // Only one grid row matches a slot, so the scan stops at the first
                            // hit.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Conversion or indexing errors are only logged, so the grid row can keep stale
                // text.
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// The slot index must be stored in both comm_line._A[5] and _A[5] before LoadComLinePrg
        /// runs and before the device is read with _A[5], otherwise the editor loads the previous
        /// slot.
        /// </summary>
        public void StructToUnDevice(int index)
        {
            try
            {
                comm_line._A[5] = index;//indice device
                _A[5] = index;
                comm_line.LoadComLinePrg();
                comm_line.StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg);
            }
            catch(Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Resets the slot to the defaults for the loop's Type, marks it not enrolled, then sets
        /// Father to 255 on every enrolled device in slots 1 to 240 that pointed at it. For
        /// example, deleting slot 12 turns a device in slot 30 with Father 12 into Father 255.
        /// </summary>
        public void EliminaDevice(int index)
        {
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[index], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[index].CommonLinePrg.Flags.Enrolled = 0;
            for (int i = 1; i <= 240; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0)
                {//slot non usato
                    continue;
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father == index)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = 255;
            }
        }
        /// <summary>
        /// Asks the add dialog how many points to create and from which values, then fills that
        /// many free slots. Returns the last slot filled, or -1 when none was filled or the loop
        /// type is 1.
        /// </summary>
        private int AggiungiDevice()
        {
            FormAddObject child = new FormAddObject(_Ram_Globale, _DatiGlobali, _A, false);
            child.protocol = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
            child.type = 4;//driver
            child._DemoMode = isDemoMode;
            // Type 3 always shows the dialog. Type 2 shows nothing and reads the dialog's initial
            // values. Type 4 shows it only in demo mode, and type 1 returns -1 at once.
            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
            {//SETTA IL TIPO DEL LOOP
                
                case 3://hornet
                    child.ShowDialog();
                    break;
                case 2://BUS PRAESIDIA
                    break;
                case 1://LOOP PRAESIDIA
                    child.Dispose();
                    return -1;
                case 4://driver
                    if (isDemoMode)
                    {
                        // The father list starts with 255, then lists every enrolled slot from 0
                        // to 240 in order, so the dialog can offer any existing device or none.
                        child.father.Clear();
                        child.father.Insert(0, 255);
                        for (byte i = 0; i < 241; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                                child.father.Add(i);
                        }
                        child.ShowDialog();
                    }

                    break;
            }
            byte r = Convert.ToByte(child.index);
            byte s = Convert.ToByte(child._slot);
            // The quantity comes from the selected value of cmbMyCluster, read as text and
            // converted to a byte. Text that does not parse, or that is above 255, throws here.
            byte n = Convert.ToByte((child.cmbMyCluster.SelectedValue).ToString());
            child.Dispose();
            //r = nuovo index,s=slot
            int k = -1;
            // With a quantity of 1, only the first free slot from 1 to 240 is used.
            if (n == 1)
            {   //un elemento
                for (int i = 1; i <= 240; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0)
                    {//se slot libero
                        // i is passed by ref, so k records whatever slot index CreateVirtualPoint
                        // leaves in i, not the one where the search stopped.
                        CreateVirtualPoint(r, s, ref i);//Aggiunge device e modifica quello esistente
                        k = i;
                        break;
                    }
                }
            }
            else
            {//piu elementi
                // Each of the n passes restarts the search at slot 1 and takes the first slot
                // whose Enrolled flag is 0. A quantity of 0 skips the loop and leaves k at -1.
                for (int p = 0; p < n; p++)
                {
                    {
                        for (int i = 1; i <= 240; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0)
                            {//se slot libero
                                CreateVirtualPoint(r, s, ref i);//Aggiunge device e modifica quello esistente
                                k = i;//salvo indice dispositivi piu indizzati
                                break;
                            }
                        }
                    }
                }
            }
            return k;//ritorna ultimo dispositivo indizzato 
        }

        /// <summary>
        /// Rebuilds the group lists, then opens a connection on the node's channel and writes the
        /// node's data. Returns false if the connection does not open, if any step throws, or if
        /// Write returns false.
        /// </summary>
        public bool ScriviLoop()
        {
            bool ret = false;
            try
            {
                // A MODELLO of "PRAESIDIA" uses CreaGrupList, and every other model uses the
                // COMPACT variant. Both must run before the write so that the lists are current.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                {
                    AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);//calcola gruped list per ogni punto inserito
                }
                else
                {
                    AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);//calcola gruped list per ogni punto inserito
                }
                this.Cursor = Cursors.WaitCursor;
                _Comm = new AnchiseComm(_Canale);
                // When the node's channel has hornetGateway set, the address, port, type, serial
                // settings and firmware are taken from the channel at indexCanaleNodo rather than
                // from the node's own channel. The hornetGateway flag itself always comes from the
                // node's own channel.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    // Assigning the whole SerialeLocale after setting its NumPorta means the port
                    // ends up as the one in the copied SerialeLocale.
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
                // Sets the retry count used by the connection to 3.
                _Comm._myCanale.MaxTent = 3;
                // A negative result from open skips the write and leaves ret false. The cursor is
                // still restored below.
                if (_Comm.open() >= 0)
                {
                    _Main.pbbReW.Value = 0;
                    _Main.pbbReW.Visible = true;
                    _Main.pbbReW.Refresh();
                    // The progress bar and label on the main form are passed by ref, so Write can
                    // update them. The cluster and node numbers from _A are converted to bytes
                    // here.
                    ret = _Comm.Write(3, ref _Ram_Globale, ref _Main.pbbReW, 0, 255, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                    _Comm.close();
                    _Main.pbbReW.Visible = false;
                    _Main.pbbReW.Refresh();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is restored here as well, so an exception during open or write does
                // not leave the wait cursor showing.
                this.Cursor = Cursors.Default;
                logger.Warn(ex.Message);
                return false;
            }
            return ret;
        }
        /// <summary>
        /// Builds the six grid cells for slot i: a three-digit address, the label, the zone text,
        /// the type text, a serial value and an image as bytes. Cells 4 and 5 are filled only for
        /// driver loops (type 4), and for type 2 and type 1 it also rewrites the slot's Father.
        /// </summary>
        object[] CreatePointElement(int i)
        {
            object[] a = new object[6];
            //aggiunge elemento alla lista
            a[0] = i.ToString("000");
            a[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label;
            int z = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Zona;
            if (z <= 1000)
                a[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[z].Label + " (" + Convert.ToString(z + 1) + ")";
            else
                a[2] = "";
            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
            {//SETTA IL TIPO DEL LOOP
                case 3://hornet
                    byte t = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type;
                    // For a multi-module device on a hornet loop (type 3), no type text is set and
                    // cell 3 stays null.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule == 0)
                    {
                        a[3] = StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, (100 + t), true) + " (" + t.ToString("000") + ")";
                    }
                    break;
                case 2://BUS PRAESIDIA
                    a[3] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type.ToString("000") + ")";
                    // On BUS and LOOP PRAESIDIA loops, slots 0 and 1 get Father 255 and every
                    // other slot becomes its own father, for example slot 9 gets Father 9.
                    // Building the row therefore changes the structure.
                    if (i <= 1)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = 255;
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = Convert.ToByte(i);
                    break;
                case 1://LOOP PRAESIDIA
                    a[3] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type.ToString("000") + ")";
                    if (i <= 1)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = 255;
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = Convert.ToByte(i);
                    break;
                case 4://driver
                    ImageConverter c = new ImageConverter();
                    byte[] d = new byte[1];
                    byte b = 0;
                    // The image index is the device Type minus one, so Type 3 selects image 2.
                    // Type 0 keeps index 0, and multi-module devices use index 14.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type > 0)
                        b = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type - 1);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule == 1)
                        b = 14;

                    // Firmware signature and model decide between the new and the old MoreInfo
                    // layout. Only the new layout checks the ANSO, mini ring and analog-device
                    // bits for the image.
                    if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, 
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))//new more info structure
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 0) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 1)
                        {//ANSO
                            d = new byte[1];
                            d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[15], typeof(byte[]));
                            // Bit 4 on an ANSO device switches to the remote image list and sets
                            // the index to 15.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 4))
                            {//ANSO remote
                                b = 15;
                                d = (byte[])c.ConvertTo(imgLST_Inim_H_Remote.Images[15], typeof(byte[]));
                            }
                        }
                        else if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 5) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 12)
                        {//mini ring
                            d = new byte[1];
                            d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[16], typeof(byte[]));
                        }
                        else
                        {
                            // With bit 5 set, Types 1 to 7 pick images 17 to 23. Any other Type
                            // matches no case and leaves d as the one-byte placeholder, which is
                            // later replaced by the no-image picture.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 5))
                            {
                                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type)
                                {//device analogici
                                    case 1:
                                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[17], typeof(byte[]));
                                        break;
                                    case 2:
                                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[18], typeof(byte[]));
                                        break;
                                    case 3:
                                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[19], typeof(byte[]));
                                        break;
                                    case 4:
                                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[20], typeof(byte[]));
                                        break;
                                    case 5:
                                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[21], typeof(byte[]));
                                        break;
                                    case 6:
                                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[22], typeof(byte[]));
                                        break;
                                    case 7:
                                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[23], typeof(byte[]));
                                        break;
                                }
                            }
                            else//more info = new
                                d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[b], typeof(byte[]));
                        }
                    }
                    else//more info != new
                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[b], typeof(byte[]));

                    // For Types 0 to 3 with MoreInfo bit 4 set, the remote image list replaces
                    // whatever was chosen above, using the same index b.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type < 4)
                    {//da 0 a 4 anche remote
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 4))
                        {//controllo remote
                            d = (byte[])c.ConvertTo(imgLST_Inim_H_Remote.Images[b], typeof(byte[]));
                        }
                    }
                    //se non ci sono immagini
                    a[5] = d;
                    // A one-byte array is the placeholder that means no image was converted, so
                    // the NoImg picture is used instead.
                    if (d.Length == 1)
                    {
                        d = (byte[])c.ConvertTo(NoImg.Images[0], typeof(byte[]));
                        a[5] = d;
                    }
                    // n starts as the device Type and becomes 15 for multi-module devices, so the
                    // text key is 100 plus n. For example, Type 5 gives key 105 and "(005)", and a
                    // multi-module device gives key 115 and "(015)".
                    byte n = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule == 0)
                    {
                        a[3] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, (100 + n), true) + " (" + n.ToString("000") + ")";
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule == 1)
                    {
                        n = 15;
                        a[3] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, (100 + n), true) + " (" + n.ToString("000") + ")";
                    }
                    // The serial number is passed through ConvertAny2Any with 10 and 16, the same
                    // conversion exportLabel writes to its serial column.
                    a[4] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber.ToString(), 10, 16);
                    // Only when n is 7 and MoreInfo is non-zero is an extra word appended to the
                    // type text. The listed MoreInfo values select string 133, and any other value
                    // selects 134.
                    if (n == 7 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo != 0)
                    {//ialr09 srt
                        if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom,
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))//new more info structure
                        {
                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo)
                            {
                                case 1:
                                case 4:
                                case 7:
                                case 10:
                                case 11:
                                case 12:
                                    a[3] += " " + StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 133, true);
                                    break;
                                default:
                                    a[3] += " " + StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 134, true);
                                    break;
                            }
                        }
                        else //more info != new
                        {
                            // The old layout accepts more values for string 133. For example,
                            // MoreInfo 13 gives 133 under the old layout but 134 under the new
                            // one.
                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo)
                            {
                                case 1:
                                case 4:
                                case 7:
                                case 10:
                                case 11:
                                case 12:
                                case 13:
                                case 16:
                                case 19:
                                case 22:
                                case 23:
                                case 24:
                                    a[3] += " " + StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 133, true);
                                    break;
                                default:
                                    a[3] += " " + StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 134, true);
                                    break;
                            }
                        }
                    }
                    // The ANSO, mini ring and red/green checks run after the general text, so when
                    // one matches, its text and image replace the earlier ones. n is reused in
                    // "(...)", so a multi-module device still shows 015.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 0) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 1)
                    {//anso
                        d = new byte[1];
                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[15], typeof(byte[]));
                        a[3] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 116, true) + " (" + n.ToString("000") + ")";
                    }

                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 5) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 12)
                    {//mini ring
                        d = new byte[1];
                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[16], typeof(byte[]));
                        a[3] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 117, true) + " (" + n.ToString("000") + ")";
                    }

                    // The red/green case tests bit 2 with a shift rather than IsBitSet, and needs
                    // Type 14.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo & (1 << 2)) != 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 14)
                    {//red/green
                        d = new byte[1];
                        d = (byte[])c.ConvertTo(imgLST_Inim_H.Images[24], typeof(byte[]));
                        a[3] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 118, true) + " (" + n.ToString("000") + ")";
                    }

                    //se mini-ring , radio, vari ecc si toglie immagine
                    a[5] = d;
                    break;
            }
            return a;
        }

        /// <summary>
        /// Prints the device table only when RiempiDataSource returns at least one row. The title
        /// is the translated heading, the loop label and the one-based loop number, so loop index 0
        /// reads "(L 1)".
        /// </summary>
        public void Stampa()
        {
            try
            {
                FormStampe myStampaForm = new FormStampe(_Ram_Globale, _DatiGlobali);
                System.Data.DataSet ds = new System.Data.DataSet();
                ds = RiempiDataSource();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The form receives a copy of the data set, not the data set itself.
                    myStampaForm.dsMain = ds.Copy();
                    myStampaForm.tipo = 7;
                    myStampaForm.Titolo = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 130, true).ToUpper() + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Label + " (L " + Convert.ToString(_A[4] + 1) + ")";

                    myStampaForm.ShowDialog();
                }
                // The print form is disposed whether or not it was shown.
                myStampaForm.Dispose();
                GC.Collect();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Writes one CSV line per slot from 0 to 240 whose Enrolled value has bit 4 set, with
        /// semicolons between fields, in the layout importLabel reads back: address, serial, label.
        /// </summary>
        public void exportLabel()
        {
            try
            {
                SaveFileDialog saveFD = new SaveFileDialog();
                saveFD.Filter = "Csv files (*.csv)|*.csv";
                saveFD.RestoreDirectory = true;
                string defaultFileName = "ExportDescrption-" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Label;
                // Date and time parts are not zero-padded, so a single-digit month appears as one
                // digit in the default file name.
                defaultFileName += "-" + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Hour.ToString() + "-" + DateTime.Now.Minute.ToString() + "-" + DateTime.Now.Second.ToString() + ".csv";
                saveFD.FileName = defaultFileName;
                if (saveFD.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter fileOut = new StreamWriter(saveFD.FileName, false);
                    // The header line is skipped by importLabel, which starts reading at the
                    // second line.
                    fileOut.WriteLine("LOGIC ADDRRESS;SERIAL NUMBER;DESCRIPTION;MAX LEN 19 CHAR;");
                    for (int i = 0; i < 241; i++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                        {//device attivo               
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                            {//LOOP driver
                                // For example, a driver-loop slot 5 is written as "005;" then the
                                // converted serial number, then ";" and its label, ending with
                                // ";MAX LEN 19 CHAR;".
                                fileOut.WriteLine(i.ToString("000") + ";" + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber.ToString(), 10, 16) + ";" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label + ";MAX LEN 19 CHAR;");
                            }
                            else
                            {//PRAESIDIA LOOP BUS
                                // Other loop types have no serial, so the second field is left
                                // empty and the label stays in the third field.
                                fileOut.WriteLine(i.ToString("000") + ";;" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label + ";MAX LEN 19 CHAR;");
                            }
                        }
                    }
                    fileOut.Close();
                }
            }
            catch (Exception eq)
            {
                // Any error while writing is logged, and a translated message is shown instead of
                // being passed to the caller.
                logger.Warn(eq.Message);
                MessageBox.Show(StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 127, true));
            }
        }

        /// <summary>
        /// Reads labels from a CSV in the layout exportLabel writes and applies each one to the
        /// slot named in its first field. Returns true once every line has been processed, and
        /// false if the dialog is cancelled, no file is chosen, or a line fails.
        /// </summary>
        public bool importLabel()
        {
            try
            {
                string sss = "";
                OpenFileDialog openFD = new OpenFileDialog();
                openFD.RestoreDirectory = true;
                openFD.Filter = "Csv files (*.csv)|*.csv;";
                if (openFD.ShowDialog() != DialogResult.OK)
                    return false;
                if (openFD.FileName == "")
                    return false;
                StreamReader sr = new StreamReader(openFD.FileName, true);
                sss = sr.ReadToEnd();
                sr.Close();
                // Lines are split on Environment.NewLine, so a file with other line endings is
                // read as a single line.
                string[] righe = sss.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                // Starting at 1 skips the header. Stopping before the last element skips the empty
                // string left after a final line break.
                for (int i = 1; i < righe.Length - 1; i++)
                {
                    string[] tima = righe[i].Split(new string[] { ";" }, StringSplitOptions.None);
                    if (tima[0] == "")
                        continue;
                    byte tmpArr = 0;
                    // A first field that is not a byte from 0 to 255, such as "abc" or "300", is
                    // ignored.
                    if (byte.TryParse(tima[0], out tmpArr))
                    {
                        // A label longer than 20 characters is cut to its first 20 characters,
                        // while one of 20 or fewer is stored as it is.
                        if (tima[2].Length > 20)//max len 19
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[tmpArr].CommonLinePrg.Label = tima[2].Substring(0, 20);
                        else
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[tmpArr].CommonLinePrg.Label = tima[2];
                        // The grid and the open device panel show the imported label, so leaving the view keeps it.
                        UnDeviceToStruct(tmpArr);
                        if (tmpArr == oldRow) comm_line.txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[tmpArr].CommonLinePrg.Label;
                    }
                }
                // A line with fewer than three fields throws when its label is read. Labels from
                // earlier lines are then already stored, and the method shows message 126 and
                // returns false.
                dgDevice.RefreshEdit();
                return true;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                MessageBox.Show(StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 126, true));
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the loop view. updateOnChange and AggiornaStruttura are held false while the
        /// table, map and settings panel are refilled, and set back to true afterwards. The group
        /// lists are refreshed last.
        /// </summary>
        public void AggiornaLogico()
        {
            try
            {
                updateOnChange = false;
                AggiornaStruttura = false;
                //handle com line
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
                {
                    // With at most one start-up argument, a driver loop takes its logical address
                    // from pubCommnLine.indice. A false result from setLogicalAddress shows a
                    // warning.
                    if (_Main._args.Length <= 1)//non è in caricamento da file
                    {
                        if (!setLogicalAddress((byte)_Main.pubCommnLine.indice))
                        {
                            MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 169, true), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // With start-up arguments, the addresses in args[0] and then args[1] are
                        // applied. The second is tried only when the first succeeds.
                        if (setLogicalAddress(Convert.ToByte(_Main._args[0])))//avvia trace
                        {
                            if (!setLogicalAddress(Convert.ToByte(_Main._args[1])))//avvia trace
                            {
                                MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 169, true), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // Replacing _args with a one-element array means later calls take the
                            // pubCommnLine path instead of applying the arguments again.
                            _Main._args = new string[1];
                        }
                        else
                            MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 169, true), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                //fine handle com line
                RiempiTableLoop();
                loop_map.StructToForm();
                // Clearing the selection means the next FormToStruct has no row to write back.
                oldRow = -1;
                dgDevice.ClearSelection();
                DisplaySettings(0);
                updateOnChange = true;
                oldRow = -1;
                AggiornaStruttura = true;
                AggiornaMyGruopList(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Calls both group-list loaders for every index from 0 to 999 on the given cluster and
        /// panel. All other entries of the ten-element address array stay 0.
        /// </summary>
        public void AggiornaMyGruopList(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte Cluster, byte Panel)
        {
            int[] myA = new int[10];
            myA[0] = Cluster;
            myA[1] = Panel;
            for (int j = 0; j < 1000; j++)
            {
                AnchiseFunction.CaricaIngressiInMyGrupList(ref _SP_RAM, myA, j);
                AnchiseFunction.CaricaUsciteInMyGrupList(ref _SP_RAM, myA, j);
            }
        }
    }
}
