/*
 * Lets the user manage a fixed block of 100 image slots in the global RAM structure, for the node
 * chosen by _A[0] and _A[1]. The slots are either Img[indexRepeater] or, when indexRepeater is
 * 100, ImgIAS. On load the stored bytes are decoded into myImageList and the list view is rebuilt.
 * Clicking an item sets oldRowList, which is the slot that the add, delete and file-picker
 * handlers write to. CreaFileImg places each new image after the earlier occupied slots, starting
 * at 0x600320 and limited to 0x7FFFFF. When the handle is destroyed, CompattaIndirizziVoiceMsg
 * packs the addresses back to back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NLog;

namespace PanelAnchise
{
    public partial class ucImg : UserControl
    {
         private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();


        #region Public members
        /// <summary>
        /// Owning form; the constructor reads its _DatiGlobali, and CreaImage passes its icon to
        /// the crop dialog.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared structure that every handler reads and writes in place; the control keeps no copy
        /// of the slot data.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair into the RAM structure: _A[0] picks the LanCluster and _A[1] picks the Nodo.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// When true, OnHandleDestroyed compacts the slot addresses before the handle is released.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Replaced in the constructor by the main form's instance, so the string lookups use the
        /// form's tables.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        #endregion

        #region Private members
        /// <summary>
        /// Count of built-in icons at the head of myImageList (key 0 plain, key 1 selected); slot i
        /// is stored under key i + 2.
        /// </summary>
        int DEFAULT_IMG_NUM = 2;
        /// <summary>
        /// Selects the slot block: any value other than 100 indexes Img[], and exactly 100 switches
        /// every method to ImgIAS.
        /// </summary>
        public int indexRepeater = 0;
        int currentImage = -1;
        /// <summary>
        /// Target slot for add and delete; -1 means none, and it becomes 0 on Load and after a full
        /// clear.
        /// </summary>
        public int oldRowList = -1;
        #endregion

        /// <summary>
        /// The ref parameters are only copied into fields, so reassigning them later does not
        /// affect this control.
        /// </summary>
        public ucImg(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // Must come before ImpostaLingua, which reads the string table from _DatiGlobali.
            _DatiGlobali = _Main._DatiGlobali;
            // Runs after InitializeComponent so the buttons and the tooltip exist.
            ImpostaLingua();
        }

        #region Events
        /// <summary>
        /// Images are loaded before the list is built because RiempiList points items at image keys
        /// that must already exist.
        /// </summary>
        private void ucImg_Load(object sender, EventArgs e)
        {
            RiempiImageList();
            RiempiList(ref listImage, 0, 0);
            // Defaults the add/delete target to slot 0, so the first image can be added without
            // clicking an item.
            oldRowList = 0;
        }

        /// <summary>
        /// Applies the shared default colours to the panels and the primary style to the three
        /// toolbar buttons, then repaints.
        /// </summary>
        private void ImpostaGrafica() {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);
            AnchiseGraphics.SetDefaultColor(pnlFill);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClearImage);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEliminImage);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnNewImage);
           
  
            //Aggiorna
            this.Refresh();
            this.Invalidate();
        }
        /// <summary>
        /// Tooltips come from localized strings looked up by numeric id in the global string table.
        /// </summary>
        private void ImpostaLingua()
        {
            ttMenuButton.SetToolTip(btnNewImage, StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 101, true));
            ttMenuButton.SetToolTip(btnClearImage, StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 102, true));
            ttMenuButton.SetToolTip(btnEliminImage, StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 103, true));
        }

        #endregion

        /// <summary>
        /// RiempiImageList
        /// </summary>
        void RiempiImageList()
        {
            // One try covers the whole loop, so a failure decoding one slot silently stops loading
            // every slot after it.
            try
            {
                for (int i = 0; i < 100; i++)
                {
                    if (indexRepeater != 100)
                    {
                        // A slot counts as occupied only when its descriptor length is non-zero;
                        // the bytes in File[i] are not checked.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg != 0)
                        {
                            // Key is the slot number shifted past the two built-in icons, e.g.
                            // slot 0 becomes key "2" and slot 99 becomes "101".
                            int indice = i + DEFAULT_IMG_NUM;
                            Image img = AnchiseFunction.byteArrayToImage(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].File[i].file);
                            myImageList.Images.Add(indice.ToString(), img);
                        }
                
                    }
                    else
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg != 0)
                        {
                            int indice = i + DEFAULT_IMG_NUM;
                            Image img = AnchiseFunction.byteArrayToImage(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.File[i].file);
                            myImageList.Images.Add(indice.ToString(), img);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// RiempiList
        /// </summary>
        /// <param name="lw"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        void RiempiList(ref ListView lw, int p1, int p2)
        {
            // Always builds exactly 100 items, one per slot, so an item's Index equals its slot
            // number, which oldRowList depends on.
            lw.Items.Clear();
            for (int i = 0; i < 100; i++)
            {
                // This try is per slot, so a failing slot is left out and the loop goes on, which
                // shifts the index of later items.
                try
                {
                    if (indexRepeater != 100)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg != 0)
                        {
                            // Item text is the localized label plus the 1-based, three-digit slot
                            // number, e.g. slot 4 becomes "<label> 005".
                            object[] items = new object[] { (i + 1).ToString("000"), StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString("000") };
                            lw.Items.Add(items[1].ToString(), (i + DEFAULT_IMG_NUM).ToString());
                        }
                        else
                        {
                            object[] items = new object[] { (i + 1).ToString("000"), StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString("000") };
                            // Empty slots show built-in icon 0 by index rather than by key.
                            lw.Items.Add(items[1].ToString(), 0);
                        }
                    }
                    else
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg != 0)
                        {
                            object[] items = new object[] { (i + 1).ToString("000"), StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString("000") };
                            lw.Items.Add(items[1].ToString(), (i + DEFAULT_IMG_NUM).ToString());
                        }
                        else
                        {
                            object[] items = new object[] { (i + 1).ToString("000"), StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString("000") };
                            lw.Items.Add(items[1].ToString(), 0);
                        }
                    }
                }
                catch (Exception)
                {
                }
             }
        }

        /// <summary>
        /// FormToStruct
        /// </summary>
        public void FormToStruct()
        {
            // Only the address compaction is needed to write the form back, because every edit
            // already went straight into the RAM structure.
            CompattaIndirizziVoiceMsg();
        }

        /// <summary>
        /// FormatImageStruct
        /// </summary>
        void FormatImageStruct()
        {
            // Zeroes the address, length, extension and bytes of all 100 slots in the active
            // block.
            for (int i = 0; i < 100; i++)
            {
                if (indexRepeater != 100)
                {

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].addr_inizio = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].ext = "";
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].File[i].file = null;
                }
                else
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].addr_inizio = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].ext = "";
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.File[i].file = null;

                }
            }
            // myImageList is not cleared, but every item falls back to icon 0 because every length
            // is now zero.
            RiempiList(ref listImage, 0, 0);
            oldRowList = 0;
        }



        #region BUTTONS..
        /// <summary>
        /// Shared by the add button, the context-menu item and a double-click on the list; the
        /// result always goes to slot oldRowList.
        /// </summary>
        private void btnImage_Click(object sender, EventArgs e)
        {
            

            OpenFileDialog fD = new OpenFileDialog();
            fD.Filter = "Image files (*.bmp);(*.jpeg);(*.jpg);(*.gif);(*.png)|*.bmp;*.jpeg*;*.jpg*;.gif;*.png";
            fD.ShowDialog();
            // FileName stays empty when the dialog is cancelled, so nothing is changed in that
            // case.
            if (fD.FileName != "")
            {
                FileInfo fInfo = new FileInfo(fD.FileName);
                long sizeByte = fInfo.Length;
                Bitmap b = (Bitmap)Bitmap.FromFile(fD.FileName, true);
                string[] str = fD.FileName.Split('.');
                // CreaImage reloads, crops or converts the file, and its bitmap replaces the one
                // loaded above.
                b = CreaImage(fD.FileName);
                string ext = System.IO.Path.GetExtension(fD.FileName);
                ext = ext.Replace(".", "");
                // The stored extension is always "bmp", whatever file type was picked.
                ext = "bmp";
                CreaFileImg(b, ext);

            }
        }

        private void btnClearImage_Click(object sender, EventArgs e)
        {
            // Clears the active block only after the user confirms with Yes.
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 106, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                FormatImageStruct();
            }
        }

        private void btnEliminSms_Click(object sender, EventArgs e)
        {
            // Clears only the descriptor and bytes of slot oldRowList; later slots keep their
            // addresses until compaction.
            if (oldRowList >= 0)
            {
                if (indexRepeater != 100)
                {

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[oldRowList].addr_inizio = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[oldRowList].lenImg = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[oldRowList].ext = "";
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].File[oldRowList].file = null;
                }
                else
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[oldRowList].addr_inizio = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[oldRowList].lenImg = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[oldRowList].ext = "";
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.File[oldRowList].file = null;

                }

            }
            // The list is rebuilt even when no slot was selected.
            RiempiList(ref listImage, 0, 0);
        }
        private void listImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turns every "selected" empty-slot icon (1) back to the plain icon (0) before the new
            // selection is read.
            ResetIcons();
            ListView lw = (ListView)sender;
            int selezione = -1;
            string _item = "";
            // Only the first selected item is used.
            foreach (ListViewItem item in lw.Items)
            {
                if (item.Selected)
                {

                    selezione = item.Index;
                    _item = item.Text;
                    break;
                }
            }
            // With no item selected, oldRowList keeps its previous value, so add and delete still
            // hit the last slot chosen.
            if (selezione >= 0)
            {
                if (oldRowList >= 0)
                {
                    oldRowList = selezione;
                }
                else
                    oldRowList = selezione;
            }

        }
        /// <summary>
        /// Returns a bitmap no larger than 800 in width, choosing one of three paths from the
        /// picture's size.
        /// </summary>
        public Bitmap CreaImage(string FileName)
        {
            Bitmap b = (Bitmap)Bitmap.FromFile(FileName, true);
            string[] str = FileName.Split('.');
            // When both sides are too large, the user crops the picture in ImageCropForm and the
            // result is reloaded from the file that form reports.
            if (b.Width > 800 && b.Height > 480)
            {
                ImageCropForm vImageBrowse = new ImageCropForm(_Main.Icon, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO, 1, 2);
                vImageBrowse.ExternalLoad(FileName);
                vImageBrowse.ShowDialog();

                b = (Bitmap)Bitmap.FromFile(vImageBrowse.filename, true);
            }
            else if (b.Width > 800 || b.Height > 480)
            {
                // Only one side is too large: the width is clamped to 800 and the height is copied
                // as is, e.g. 1024×300 keeps its left 800×300 part, while 600×600 stays 600×600.
                Rectangle resize;
                resize = new Rectangle();
                resize.X = 0;
                resize.Y = 0;
                if (b.Width > 800) resize.Width = 800; else resize.Width = b.Width;
                resize.Height = b.Height;
                Bitmap image = Image.FromFile(FileName) as Bitmap;
                Bitmap cropImage = new Bitmap(resize.Width, resize.Height);
                using (Graphics gr = Graphics.FromImage(cropImage))
                {
                    gr.DrawImage(image, new Rectangle(0, 0, cropImage.Width, cropImage.Height), resize, GraphicsUnit.Pixel);
                }
                b = cropImage;

            }
            else
            {
                // The file fits, but it is written again as a BMP when it is not "bmp" (the
                // comparison is case-sensitive) or is over 1,000,000 bytes.
                string ext = System.IO.Path.GetExtension(FileName);
                ext = ext.Replace(".", "");
                FileInfo fInfo = new FileInfo(FileName);
                long sizeByte = fInfo.Length;
                if (ext != "bmp" || sizeByte > 1000000)
                {
                    string dirName = System.IO.Path.GetDirectoryName(FileName);
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(FileName);
                    string fileTemp = "";

                    // The suffix joins year, month, day, hour, minute and second without zero
                    // padding, so two saves in the same second use the same name.
                    string nomefileTmp = System.DateTime.Now.Year.ToString();
                    nomefileTmp += System.DateTime.Now.Month.ToString();
                    nomefileTmp += System.DateTime.Now.Day.ToString();
                    nomefileTmp += System.DateTime.Now.Hour.ToString();
                    nomefileTmp += System.DateTime.Now.Minute.ToString();
                    nomefileTmp += System.DateTime.Now.Second.ToString();

                    // The copy is written next to the source file.
                    fileTemp = dirName + "\\" + fileName + "_" + nomefileTmp + ".bmp";

                    Rectangle rec;
                    rec = new Rectangle();

                    System.Drawing.Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters(1);

                    // 8bpp (low quality) - just 2 values for the ColorDepth, 8 and 16  
                    encoderParams.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, 8);

                    System.Drawing.Imaging.ImageCodecInfo bmpEncoder = GetEncoderInfo("image/bmp");
                    // The clone is taken at 16bpp RGB555 over the full image area before it is
                    // saved with the BMP encoder.
                    System.Drawing.Imaging.PixelFormat format = System.Drawing.Imaging.PixelFormat.Format16bppRgb555;
                    rec.X = 0;
                    rec.Y = 0;
                    rec.Width = b.Width;
                    rec.Height = b.Height;
                    Bitmap cropped = b.Clone(rec, format);
                    cropped.Save(fileTemp, bmpEncoder, encoderParams);
                }

            }
            // In the convert-on-disk path, b is still the bitmap loaded from the original file.
            return b;

        }
        /// <summary>
        /// Linear search of the installed GDI+ encoders by MIME type; returns null when none
        /// matches.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            System.Drawing.Imaging.ImageCodecInfo[] encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j)
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];

            return null;
        }

        /// <summary>
        /// Stores image in slot oldRowList of the active block; does nothing when oldRowList is
        /// negative.
        /// </summary>
        private void CreaFileImg(Bitmap image, string ext)
        {
            int index = -1;
            if (indexRepeater != 100)
            {
                index = oldRowList;
                if (index >= 0)
                {
                    // The start address is 0x600320 plus the lengths of all earlier occupied
                    // slots, e.g. slot 3 after slots 0 and 2 of 1000 and 500 bytes gives 0x600320
                    // + 1500 = 0x6008FC.
                    if (index == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[index].addr_inizio = 0x600320;// u32ImgFileAddrStart;
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[index].addr_inizio = 0x600320; // u32ImgFileAddrStart;
                        for (int i = 0; i < index; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg != 0)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[index].addr_inizio += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg;
                            }
                        }

                    }
                    // The bytes are encoded in the format given by ext, and their length is what
                    // counts against the limit below.
                    byte[] dati = AnchiseFunction.imageToByteArray(image, ext);
                    try
                    {
                        // Drops any earlier picture under this slot's key so that Add does not
                        // leave two entries for it.
                        myImageList.Images.RemoveByKey((index + DEFAULT_IMG_NUM).ToString());
                    }
                    catch { }
                    // The image list is updated before the size check, so after a rejection it
                    // shows the new picture while the slot data stays unchanged.
                    myImageList.Images.Add((index + DEFAULT_IMG_NUM).ToString(), image);
                    // The slot must end below 0x7FFFFF; otherwise an error is shown and the slot's
                    // length, extension and bytes are left as they were.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[index].addr_inizio + Convert.ToUInt32(dati.Length) < 0x7FFFFF)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[index].lenImg = Convert.ToUInt32(dati.Length);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[index].ext = ext;
                        // The bytes are copied into a new array owned by the slot.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].File[index].file = new byte[dati.Length];
                        dati.CopyTo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].File[index].file, 0);
                        RiempiList(ref listImage, 0, 0);
                    }
                    else
                    {
                        MessageBox.Show(StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 105, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Same steps as above, but for the ImgIAS block.
                index = oldRowList;
                if (index >= 0)
                {
                    if (index == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[index].addr_inizio = 0x600320;// u32ImgFileAddrStart;
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[index].addr_inizio = 0x600320; // u32ImgFileAddrStart;
                        for (int i = 0; i < index; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg != 0)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[index].addr_inizio += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg;
                            }
                        }

                    }
                    byte[] dati = AnchiseFunction.imageToByteArray(image, ext);
                    try
                    {
                        myImageList.Images.RemoveByKey((index + DEFAULT_IMG_NUM).ToString());
                    }
                    catch { }
                    myImageList.Images.Add((index + DEFAULT_IMG_NUM).ToString(), image);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[index].addr_inizio + Convert.ToUInt32(dati.Length) < 0x7FFFFF)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[index].lenImg = Convert.ToUInt32(dati.Length);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[index].ext = ext;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.File[index].file = new byte[dati.Length];
                        dati.CopyTo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.File[index].file, 0);
                        RiempiList(ref listImage, 0, 0);
                    }
                    else
                    {
                        MessageBox.Show(StringheFunct.CercaStringa(234, _DatiGlobali.StringheGlobali, 105, true), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }
        void ResetIcons()
        {
            // Item Index maps to slot number, and this resets only the built-in icons, leaving
            // custom keys untouched.
            foreach (ListViewItem item in listImage.Items)
            {
                if (item.ImageIndex == 1 || item.ImageIndex == 0) item.ImageIndex = 0;
            }
        }
        /// <summary>
        /// Packs occupied slots end to end after the first occupied slot; the first slot's address
        /// stays put.
        /// </summary>
        public void CompattaIndirizziVoiceMsg()
        {
            // This start value only applies when no slot is occupied, and then nothing is written.
            UInt32 addr_memo = 0x600000;
            int index = 0;

            if (indexRepeater != 100)
            {
                // Finds the first occupied slot, whose end becomes the next free address; e.g.
                // slot 0 at 0x600320 with 100 bytes puts the next one at 0x600384.
                for (int i = 0; i < 100; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg != 0)
                    {
                        addr_memo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].addr_inizio + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg;
                        index = i;
                        break;
                    }
                }
                // Each later occupied slot follows the one before it, e.g. slot 5 of 50 bytes gets
                // 0x600384 and slot 9 then gets 0x6003B6, so the gaps left by deleted or empty
                // slots close.
                for (int i = index + 1; i < 100; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg != 0)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].addr_inizio = addr_memo;
                        addr_memo += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[indexRepeater].Descrittore[i].lenImg;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 100; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg != 0)
                    {
                        addr_memo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].addr_inizio + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg;
                        index = i;
                        break;
                    }
                }
                for (int i = index + 1; i < 100; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg != 0)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].addr_inizio = addr_memo;
                        addr_memo += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg;
                    }
                }
            }

        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Compaction runs before the base call, while the RAM structure is still being edited
            // by this control.
            if (AggiornaStruttura)
            {
                FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs the same compaction; running it twice gives the same addresses, since the first
        /// slot is fixed and the rest are packed from it.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Marks a selected empty slot with the "selected" icon 1; ResetIcons reverts it on the
        /// next selection change.
        /// </summary>
        private void listImage_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (ListViewItem item in listImage.SelectedItems)
                {
                    if (item.ImageIndex == 0) item.ImageIndex = 1;
                }
            // Moves focus off the list view to the top panel.
            pnlTop.Focus();
        }
        #endregion

    }
}
