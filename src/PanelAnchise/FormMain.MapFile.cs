/*
 * Loads a user-chosen binary map file into the Map rows of LanCluster[A[0]].Nodo[A[1]] in
 * _Ram_Globale, and exports present clusters to XML files. LeggiFileMap parses fixed 100-byte
 * records. For each record that names a file, it loads that image from the map file's folder into
 * the row's FileData and copies it into AnchiseComm.offline_file__map_path, which is emptied
 * first. PercorsoInCartella is the path containment check used on those image names.
 * ExportSmartLoook asks for one save path per present cluster and writes the DataSet that
 * ExportClusterSmartlook fills.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        //************leggo tutto il file e lo spezzo in un array con campi di 100 bytes compreso il \0 finale
        private bool LeggiFileMap()
        {

            // A cancelled dialog still reaches the end of the try block and reports success; any
            // exception returns false and keeps the rows parsed before it.
            bool OperationisOk = false;
            try
            {

                OpenFileDialog File_dialog = new OpenFileDialog();

                File_dialog.Filter = ("File Map (*.bin)|*.bin");
                File_dialog.ShowDialog();
                if (File_dialog.FileName != "")
                {
                    //Elimina cartella associata al cluster
                    AnchiseComm.deleteFolderIfExists(AnchiseComm.offline_file__map_path);

                    //Creo cartella associata al cluster  
                    AnchiseComm.createFolderIfNotExists(AnchiseComm.offline_file__map_path);


                    List<string> lstFileName = new List<string>();
                    string fullPath = File_dialog.FileName;
                    if (File.Exists(fullPath))
                    {
                        using (BinaryReader binRdr = new BinaryReader(File.Open(fullPath, FileMode.Open)))
                        {
                            byte[] readBuff;

                            // 919200 is 9192 records of 100 bytes; bytes the read does not fill
                            // stay zero, so a shorter file yields zero-filled trailing records.
                            readBuff = new byte[919200];

                            binRdr.Read(readBuff, 0, readBuff.Length);
                            int Mem = 0;
                            // Each record adds 100, so 9192 records bring the bar exactly to this
                            // maximum when it starts at zero.
                            pbbReW.Maximum = readBuff.Length;


                            for (int i = 0; i < 9192; i++)
                            {
                                Mem = i * 100;

                                // Coordinates are big-endian 16-bit values minus 17, so bytes
                                // 0x01, 0x20 give 1*256+32-17 = 271. Raw values below 17 go
                                // negative and, in the default unchecked context, wrap, so a raw 5
                                // becomes 65524.
                                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].xPos = (UInt16)(readBuff[Mem + 1] + readBuff[Mem + 0] * 256 - 17);
                                Mem++; Mem++;
                                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].yPos = (UInt16)(readBuff[Mem + 1] + readBuff[Mem + 0] * 256 - 17);
                                Mem++; Mem++;
                                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].Color = readBuff[Mem];
                                Mem++;
                                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].Enrolled = readBuff[Mem];
                                Mem++;
                                for (int j = 6; j < 20; j++)
                                {
                                    readBuff[Mem] = 0;
                                    Mem++;
                                }
                                // The file name occupies record offsets 20 to 99, at most 80
                                // bytes.
                                AnchiseComm.LeggiStringa(ref _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName, readBuff, Mem, 80);
                                for (int j = Mem; j < 100; j++)
                                {
                                    readBuff[Mem] = 0;
                                    Mem++;
                                }
                                //Se ho associato un file leggo il file
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName != "")
                                {

                                    FileInfo fileInfo = new FileInfo(File_dialog.FileName);
                                    string nameFolder = fileInfo.DirectoryName;

                                    //file con path reale di PAnchise
                                    if (File.Exists(nameFolder + "\\" + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName)
                                        && PercorsoInCartella(nameFolder + "\\", nameFolder + "\\" + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName)
                                        && PercorsoInCartella(AnchiseComm.offline_file__map_path, AnchiseComm.offline_file__map_path + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName))
                                    {
                                        Bitmap files = (Bitmap)Image.FromFile(nameFolder + "\\" + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName, true);
                                        string Estensione_File = Path.GetExtension(nameFolder + "\\" + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName);
                                        // Path.GetExtension keeps the dot, which is stripped so
                                        // imageToByteArray receives, for example, "png".
                                        if (Estensione_File.Contains("."))
                                            Estensione_File = Estensione_File.Remove(0, 1);

                                        byte[] byteimage = AnchiseFunction.imageToByteArray(files, Estensione_File);

                                            
                                        _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileData = byteimage;


                                        //Faccio copia file in locale con path reale di PAnchise
                                        string nameFile = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName;
                                        if (!File.Exists(AnchiseComm.offline_file__map_path + nameFile))
                                            File.Copy(nameFolder + "\\" + nameFile, AnchiseComm.offline_file__map_path + nameFile);



                                    }


                                }

                                //Barra of progressione avanzamento lettura
                                pbbReW.Value += 100;
                            }
                        }
                    }
                }
                OperationisOk = true;
                return OperationisOk;
            }
            catch (Exception ex)
            {
                return false;
            }



        }

        /// <summary>
        /// Both paths are made absolute, so ".." segments are resolved before a case-insensitive
        /// prefix test; an empty folder means the current directory. Example: folder "C:\maps\"
        /// with "C:\maps\..\x.png" resolves to "C:\x.png" and returns false.
        /// </summary>
        private static bool PercorsoInCartella(string cartella, string percorso)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(cartella) ? "." + Path.DirectorySeparatorChar : cartella);
            return Path.GetFullPath(percorso).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        private void metroScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {


        }

        private void lblLocation_MouseHover(object sender, EventArgs e)
        {

        }

        public void ExportSmartLoook()
        {
            try
            {
                // Clusters 0 to 19 are visited in order, with one save dialog per present cluster,
                // defaulting to its Label.
                for (int i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster[i].IsPresente)
                    {
                        SaveFileDialog e = new SaveFileDialog();
                        e.Filter = ("Export Files (*.XML)|*.XML");
                        e.FileName = _Ram_Globale.LanCluster[i].Label;
                        e.ShowDialog();

                        if (e.FileName != "")
                        {
                            string fullPath = e.FileName;

                            // The old file is deleted before the data is built, so when the first
                            // table has no rows no file is left at that path.
                            if (System.IO.File.Exists(fullPath))
                                System.IO.File.Delete(fullPath);

                            DataSet dset = new DataSet();
                            ExportClusterSmartlook(ref dset, i);
                            // If the DataSet has no table, the exception, like any other failure
                            // here, silently ends the export for all later clusters.
                            if (dset.Tables[0].Rows.Count > 0)
                            {
                                dset.WriteXml(fullPath, System.Data.XmlWriteMode.WriteSchema);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
