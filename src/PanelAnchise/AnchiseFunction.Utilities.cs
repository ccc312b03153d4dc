/*
 * Static helpers for the panel code: text sanitising, machine identifiers read from WMI and the
 * network stack, firmware-version checks per panel model, base conversion, byte-order and IP
 * packing, image encoding to files and byte arrays, conversion between epoch seconds and DateTime,
 * and bit testing and setting. The methods are mostly independent of one another.
 * RemoveScpecialChar feeds ReturnCleanASCII, the image savers look up codecs through
 * getEncoderInfo, and SaveBmp uses ConvertBmpPixelFormat. The address, IP and time conversions
 * come in inverse pairs. Every bit helper reads the class-level BitPositionInverted flag, so the
 * same index can address either end of a value depending on that shared state.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Encoder = System.Drawing.Imaging.Encoder;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        static byte[] keyb;
        const string MyKey = "52020677264580088502636175501649";
        private const string CLSID_FIREWALL_MANAGER = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
        private const string PROGID_AUTHORIZED_APPLICATION = "HNetCfg.FwAuthorizedApplication";

        /// <summary>
        /// Replaces each space and listed punctuation character with '-', then passes the result
        /// through ReturnCleanASCII to drop control and non-ASCII characters. Example: "A b/c,è"
        /// becomes "A-b-c-è" after the loop and "A-b-c-" after cleaning. Hyphens already in the
        /// input are kept. A null argument throws on the first Replace.
        /// </summary>
        public static string RemoveScpecialChar(string Charseparated)
        {
            string str = Charseparated;
            string Input = " !\"#$%&'()*+,./:;<=>?@[\\]^_`{|}~";
            foreach (Char w in Input)
            {
                str = str.Replace(w, '-');
            }

            str = ReturnCleanASCII(str);
            return str;
        }

        /// <summary>
        /// Keeps only characters from 32 to 127 inclusive, and also drops commas and double quotes.
        /// The builder is presized to the input length because the output can only shrink. A null
        /// argument throws at s.Length.
        /// </summary>
        public static string ReturnCleanASCII(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            foreach(char c in s)
            {
                if (c > 127)
                    continue;
                if (c < 32)
                    continue;
                if (c == ',')
                    continue;
                if (c == '"')
                    continue;
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads ProcessorId from the first Win32_Processor instance that WMI returns and stops
        /// there, so only one processor is reported. Any failure, including a missing or null
        /// property, is swallowed and yields an empty string.
        /// </summary>
        public static string CPU_ID()
        {
            string cpuInfo = "";
            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }
            catch (Exception)
            {
            }
            return cpuInfo;
        }

        /// <summary>
        /// Asking the Volume Serial Number of Disk C
        /// </summary>
        public static string DISK_SN()
        {
            string result = "";
            try
            {
                // Binds directly to the C: logical disk by its key. Get() loads the properties
                // before the indexer is read. Any WMI error or a null serial ends in the catch
                // with an empty result.
                ManagementObject dsk = new ManagementObject(@"Win32_LogicalDisk.DeviceID=""C:""");
                dsk.Get();
                result = dsk["VolumeSerialNumber"].ToString();
            }
            catch (Exception)
            {

            }
            return result;
        }


        /// <summary>
        /// Picks the MAC of the interface reporting the highest Speed, among those whose address
        /// text is at least 12 characters long. This skips interfaces with an empty physical
        /// address. Starting recSpeed at -1 lets a zero-speed adapter still be chosen, and the
        /// strict comparison keeps the first adapter on ties. The text comes from
        /// PhysicalAddress.ToString as hex without separators; errors give an empty string.
        /// </summary>
        public static string MAC_ADD()
        {
            string result = string.Empty;
            long recSpeed = -1;
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    string sMac = nic.GetPhysicalAddress().ToString();
                    if (nic.Speed > recSpeed && !String.IsNullOrEmpty(sMac) && sMac.Length >= 12)
                    {
                        recSpeed = nic.Speed;
                        result = sMac;
                    }
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Model names are compared exactly and case-sensitively. PRAESIDIA needs all four firmware
        /// versions at 10 or above. PRAESIDIA-ULTRA and PRAESIDIA-MICRO qualify regardless of
        /// version. Any other model needs PrgMap ≥ 5, Struct ≥ 6, Cmd ≥ 4 and RtMap ≥ 6. Example:
        /// another model with versions 5/6/4/6 returns true; with Cmd 3 it returns false.
        /// </summary>
        public static bool IsNewCommonLine(AnchiseGeneral.T_FirmaRom FirmaRom, String MODELLO)
        {
            bool result = false;
            if (MODELLO == "PRAESIDIA")
            {
                if (FirmaRom.PrgMapVersion >= 10 && FirmaRom.StructVersion >= 10 && FirmaRom.CmdVersion >= 10 && FirmaRom.RtMapVersion >= 10)
                {
                    result = true;
                }
            }
            else
            if (MODELLO == "PRAESIDIA-ULTRA")
            {
                result = true;
            }
            else
            if (MODELLO == "PRAESIDIA-MICRO")
            {
                result = true;
            }
            else
            {
                // Tutto il resto
                if (FirmaRom.PrgMapVersion >= 5 && FirmaRom.StructVersion >= 6 && FirmaRom.CmdVersion >= 4 && FirmaRom.RtMapVersion >= 6)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// PRAESIDIA and PRAESIDIA-ULTRA need all four versions at 11 or above. Every other model,
        /// PRAESIDIA-MICRO included, uses the thresholds 5/6/5/6 for PrgMap, Struct, Cmd and RtMap.
        /// Cmd needs 5 here, against the 4 used by IsNewCommonLine.
        /// </summary>
        public static bool IsNewMoreInfo(AnchiseGeneral.T_FirmaRom FirmaRom, String MODELLO)
        {
            bool result = false;
            if (MODELLO == "PRAESIDIA" || MODELLO == "PRAESIDIA-ULTRA")
            {
                if (FirmaRom.PrgMapVersion >= 11 && FirmaRom.StructVersion >= 11 && FirmaRom.CmdVersion >= 11 && FirmaRom.RtMapVersion >= 11)
                {
                    result = true;
                }
            }
            else
            {
                // Tutto il resto
                if (FirmaRom.PrgMapVersion >= 5 && FirmaRom.StructVersion >= 6 && FirmaRom.CmdVersion >= 5 && FirmaRom.RtMapVersion >= 6)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Only two models can pass. PRAESIDIA passes with PrgMap, Struct and RtMap at 11 or above
        /// and Cmd at 10 or above; PRAESIDIA-ULTRA passes unconditionally. Every other model,
        /// including PRAESIDIA-MICRO, returns false.
        /// </summary>
        public static bool IsNewPsuModule(AnchiseGeneral.T_FirmaRom FirmaRom, String MODELLO)
        {
            bool result = false;
            if (MODELLO == "PRAESIDIA")            
            {
                if (FirmaRom.PrgMapVersion >= 11 && FirmaRom.StructVersion >= 11 && FirmaRom.CmdVersion >= 10 && FirmaRom.RtMapVersion >= 11)
                {
                    result = true;
                }
            }
            else 
            if (MODELLO == "PRAESIDIA-ULTRA")
            {
                result = true;
            }

            return result;
        }


        #region ConvertAny2Any


        /// <summary>
        /// Converts a number from a base from 2 to 36 to a number base from 2 to 36
        /// </summary>
        /// <param name="valueIn">text string that represents the number in the base baseIn</param>
        /// <param name="baseIn">this is the base of the number valueIn</param>
        /// <param name="baseOut">this is the base where the number valueIn should to be converted</param>
        public static string ConvertAny2Any(string valueIn, int baseIn, int baseOut)
        {
            // "-" is returned for bad bases, empty input or an invalid digit. An exception thrown
            // later replaces the result with its message instead.
            string result = "-"; // return of errors

            // Uppercasing lets lowercase letter digits match the digit table below. When baseIn
            // equals baseOut, the uppercased text is returned without checking its digits.
            valueIn = valueIn.ToUpper();

            if (baseIn < 2 || baseIn > 36 || baseOut < 2 || baseOut > 36)
                return result;
            else if (valueIn.Trim().Length == 0)
                return result;
            else if (baseIn == baseOut)
                return valueIn;

            double factor, digit, sum = 0;

            try
            {
                // Base-10 input goes through Double.Parse, which follows the current culture.
                // Other bases are summed digit by digit: each digit times the base raised to its
                // position counted from the right.
                if (baseIn == 10) // computing sum integer from string
                    sum = Double.Parse(valueIn);
                else
                {
                    char[] valueASCII = valueIn.ToCharArray();
                    int exp = valueASCII.Length;
                    foreach (char k in valueASCII)
                    {
                        digit = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(k);
                        // A character outside the table, or one not valid in baseIn, aborts with
                        // "-". Example: "1F" in base 16 gives 1*16^1 + 15*16^0 = 31, while "1G"
                        // returns "-".
                        if (digit < 0 || digit > baseIn - 1) return result;
                        exp--;
                        // The value is held in a double, so results stay exact only within a
                        // double's 53-bit integer range.
                        sum = sum + digit * Math.Pow(baseIn, exp);
                    }
                }

                if (baseOut == 10) // computing string from integer sum
                    result = sum.ToString();
                else
                {
                    result = "";
                    // Repeated division produces digits least significant first, and each is
                    // prepended. Example: 31 to base 2 gives remainders 1,1,1,1,1, so "11111". A
                    // zero sum skips the loop and becomes "0" below.
                    while (sum > 0)
                    {
                        factor = (int)(sum % baseOut); //reminded
                        sum = (sum - factor) / baseOut; //quotient
                        result = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring((int)factor, 1) + result;
                    }
                }
                if (result == "") result = "0";
            }
            catch (Exception err)
            {
                result = err.Message;
            }

            return result;
        }

        #endregion

        #region AddressUiToByte

        /// <summary>
        /// BitConverter returns bytes in host order; on a little-endian host the swap puts the most
        /// significant byte first. Example: 0x12345678 becomes {0x12, 0x34, 0x56, 0x78}. The
        /// caller's array reference is replaced by a new four-byte array.
        /// </summary>
        public static void AddressUiToByte(ref Byte[] IndirizzioIN, uint PhyAddr)
        {
            IndirizzioIN = BitConverter.GetBytes(Convert.ToUInt32(PhyAddr));
            byte byte0 = IndirizzioIN[0];
            byte byte1 = IndirizzioIN[1];
            byte byte2 = IndirizzioIN[2];
            byte byte3 = IndirizzioIN[3];
            IndirizzioIN[0] = byte3;
            IndirizzioIN[1] = byte2;
            IndirizzioIN[2] = byte1;
            IndirizzioIN[3] = byte0;
        }

        #endregion

        #region AddressByteToUi

        /// <summary>
        /// Inverse of AddressUiToByte: reads the first four bytes as a big-endian value, so {0x12,
        /// 0x34, 0x56, 0x78} gives 0x12345678. Bytes after index 3 are ignored, and fewer than four
        /// bytes throws IndexOutOfRangeException.
        /// </summary>
        public static uint AddressByteToUi(Byte[] IndirizzioIN)
        {
            uint iTmp = 0;
            iTmp = Convert.ToUInt32((Convert.ToUInt32(IndirizzioIN[0]) * 256U + IndirizzioIN[1]) * 256U + IndirizzioIN[2]) * 256U + IndirizzioIN[3];
            return iTmp;
        }

        #endregion

        #region getEncoderInfo

        /// <summary>
        /// Searches the installed GDI+ encoders linearly for an exact MIME string match. Returns
        /// null when none matches, and the savers check for that before saving.
        /// </summary>
        private static ImageCodecInfo getEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();


            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Returns the zero-based position in cluster.Nodo of the first node that is present and
        /// whose Hornet address equals panel. When nothing matches it also returns 0, the same
        /// value as a match in the first slot.
        /// </summary>
        public static int getPanelIndex(AnchiseGeneral.T_LanCluster cluster, int panel)
        {
            int index = 0;
            foreach (AnchiseGeneral.T_Nodo item in cluster.Nodo)
            {
                AnchiseGeneral.T_Nodo nodo = item;
                if (nodo.Hornet.Address == panel && nodo.IsPresente)
                {
                    return index;
                }
                index++;
            }
            return 0;            
        }

        /// <summary>
        /// ImageConverter serialises the image to a byte array in the image's own format.
        /// </summary>
        public static Byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (Byte[])converter.ConvertTo(img, typeof(Byte[]));
        }

        /// <summary>
        /// Image.FromStream needs its stream to stay open for the life of the image, so the
        /// MemoryStream is not disposed here. Data that GDI+ cannot decode yields null instead of
        /// an exception.
        /// </summary>
        public static Image ByteToImage(Byte[] byteArrayIn)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn);
                Image returnImage = Image.FromStream(ms);
                return returnImage;
            }
            catch (Exception)
            {
                return null;

            }
        }

        /// <summary>
        /// Saves with the BMP encoder and a single colour-depth parameter of 16. If no BMP encoder
        /// is installed, the user sees a message box and nothing is written.
        /// </summary>
        public static void saveImage(String path, Bitmap img, long quality)
        {
            EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);

            Encoder myEncoder = Encoder.ColorDepth;
            EncoderParameters myEncoderParameters = new EncoderParameters(1);

            EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 16L); // colordepth
            myEncoderParameters.Param[0] = myEncoderParameter;

            var codecInfo = getEncoderInfo("image/jpeg");
            codecInfo = getEncoderInfo("image/bmp");
            if (codecInfo == null)
            {
                MessageBox.Show("Can't find Bmp encoder?", "");
                return;
            }

            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = qualityParam;
            img.Save(path, codecInfo, myEncoderParameters);
        }

        /// <summary>
        /// Re-encodes the image as JPEG at the given quality level; GDI+ takes 0 to 100, and lower
        /// values give smaller files. Without a JPEG encoder, a message box is shown and no file is
        /// written.
        /// </summary>
        public static void DecreseJpeg(String path, Image img, long quality)
        {
            EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);

            Encoder myEncoder = Encoder.ColorDepth;
            EncoderParameters myEncoderParameters = new EncoderParameters(1);

            EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 25L); // colordepth
            myEncoderParameters.Param[0] = myEncoderParameter;

            var codecInfo = getEncoderInfo("image/jpeg");
            if (codecInfo == null)
            {
                MessageBox.Show("Can't find Bmp encoder?", "");
                return;
            }

            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = qualityParam;
            img.Save(path, codecInfo, encoderParameters);
        }

        /// <summary>
        /// Copies the GDI+ bitmap into a WPF BitmapSource and writes it with the WPF BMP encoder.
        /// FileMode.Create overwrites any existing file at path.
        /// </summary>
        public static void SaveBmp(Bitmap bmp, string path)
        {
            var rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            var bmpdata = bmp.LockBits(rect, ImageLockMode.ReadOnly, bmp.PixelFormat);
            // The WPF format follows the Bitmap's own pixel format, so layout and stride match.
            var format = ConvertBmpPixelFormat(bmp.PixelFormat);
            // Scan0 is valid only while the bits are locked, so the source must be created before
            // UnlockBits. The buffer size passed is Stride times Height, which covers each row's
            // padding.
            var bmpsource = System.Windows.Media.Imaging.BitmapSource.Create(
                bmp.Width, bmp.Height,
                bmp.HorizontalResolution, bmp.VerticalResolution, format, null,
                bmpdata.Scan0, bmpdata.Stride * bmp.Height, bmpdata.Stride);
            bmp.UnlockBits(bmpdata);

            var stream = new FileStream(path, FileMode.Create);
            var encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bmpsource));
            encoder.Save(stream);
            stream.Close();
        }

        /// <summary>
        /// Pixel formats not listed in the switch fall back to PixelFormats.Default.
        /// </summary>
        private static System.Windows.Media.PixelFormat ConvertBmpPixelFormat(PixelFormat pixelformat)
        {
            var pixelformats = System.Windows.Media.PixelFormats.Default;
            switch (pixelformat)
            {
                case PixelFormat.Format32bppArgb: pixelformats = System.Windows.Media.PixelFormats.Bgr32; break;
                case PixelFormat.Format8bppIndexed: pixelformats = System.Windows.Media.PixelFormats.Gray8; break;
                case PixelFormat.Format16bppGrayScale: pixelformats = System.Windows.Media.PixelFormats.Gray16; break;
                case PixelFormat.Format24bppRgb: pixelformats = System.Windows.Media.PixelFormats.Bgr24; break;
                case PixelFormat.Format16bppRgb565: pixelformats = System.Windows.Media.PixelFormats.Bgr24; break;
            }
            return pixelformats;
        }

        /// <summary>
        /// Null or one-byte input returns null without calling GDI+. Unlike ByteToImage, a decoding
        /// failure here throws to the caller. The stream stays open for the same reason as in
        /// ByteToImage.
        /// </summary>
        public static Image byteArrayToImage(Byte[] byteArrayIn)
        {
            Image returnImage = null;
            if (byteArrayIn != null)
            {
                if (byteArrayIn.Length > 1)
                {
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn);
                    returnImage = Image.FromStream(ms);
                }
            }
            return returnImage;
        }

        /// <summary>
        /// The extension is compared case-insensitively. GIF, JPEG/JPG and PNG select their format
        /// by name; BMP is selected by name or when the image was loaded from BMP data. An
        /// extension matching none of these, on a non-BMP image, returns an empty array.
        /// </summary>
        public static Byte[] imageToByteArray(Image imageIn, string Ext)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            if(Ext.ToUpper() == "GIF")
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            if(Ext.ToUpper() == "JPEG" || Ext.ToUpper() == "JPG")
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            if(Ext.ToUpper() == "BMP" || imageIn.RawFormat == ImageFormat.Bmp)
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            if(Ext.ToUpper() == "PNG")
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            return ms.ToArray();
        }

        public static void IntToIp(int val, ref string IpAddress)
        {
            try
            {
                IpAddress = "";
                byte[] bytes = BitConverter.GetBytes(val);
                foreach (byte by in bytes)
                    IpAddress += by.ToString() + ".";
                // Removing the last character drops the dot left after the fourth octet.
                IpAddress = IpAddress.ToString().Remove(IpAddress.ToString().Length - 1, 1);
            }
            catch (Exception)
            {
                IpAddress = "0.0.0.0";
            }
        }

        /// <summary>
        /// Same as the int overload but takes unsigned input, so values above int.MaxValue need no
        /// cast.
        /// </summary>
        public static void IntToIp(uint val, ref string IpAddress)
        {
            try
            {
                IpAddress = "";
                byte[] bytes = BitConverter.GetBytes(val);
                foreach (byte by in bytes)
                    IpAddress += by.ToString() + ".";
                IpAddress = IpAddress.ToString().Remove(IpAddress.ToString().Length - 1, 1);
            }
            catch (Exception)
            {
                IpAddress = "0.0.0.0";
            }
        }

        public static void IpToInt(ref int val, string IpAddress)
        {
            try
            {
                string[] ipParts = IpAddress.Split(new char[] { '.' });
                val = Convert.ToInt32(Convert.ToByte(ipParts[3]) << 24 |
                                      Convert.ToByte(ipParts[2]) << 16 |
                                      Convert.ToByte(ipParts[1]) << 8 |
                                      Convert.ToByte(ipParts[0]));
            }
            catch (Exception)
            {
                val = 0;
            }
        }

        /// <summary>
        /// Restituisce a partire da start in anni delta in secondi trasformato in Data/Ora
        /// </summary>
        public static DateTime SecondsToDateTime(byte Start, UInt32 Seconds)
        {
            // Start selects one of two fixed epochs, for 0 or 1. The seconds are added as a plain
            // offset with no time-zone handling. Example: Start 0 with 3600 gives one hour past
            // that epoch. Any other Start skips both cases.
            switch (Start)
            {
                case 0:
                    {
                        DateTime Data = new DateTime(2006, 1, 1, 0, 0, 0);
                        Data = Data.AddSeconds(Seconds);//delta->DateTime
                        return Data;
                    }

                case 1:
                    {
                        DateTime Data = new DateTime(2000, 1, 1, 0, 0, 0);
                        Data = Data.AddSeconds(Seconds);//delta->DateTime
                        return Data;
                    }
            }
            return Convert.ToDateTime(0);
        }

        /// <summary>
        /// Restituisce i secondi trascorsi dall'anno di partenza fino alla Data/Ora
        /// </summary>
        public static UInt32 DateTimeToSeconds(byte Start, DateTime Data)
        {
            // Inverse of SecondsToDateTime for the same Start. The difference from the chosen
            // epoch is truncated to whole seconds, so 90.7 seconds past the epoch gives 90. A
            // Start other than 0 or 1 returns 0.
            switch (Start)
            {
                case 0:
                    {
                        DateTime star = new DateTime(2006, 1, 1, 0, 0, 0);
                        TimeSpan delta = Data - star;
                        UInt32 seconds = (UInt32)delta.TotalSeconds;
                        return seconds;
                    }

                case 1:
                    {
                        DateTime star = new DateTime(2000, 1, 1, 0, 0, 0);
                        TimeSpan delta = Data - star;
                        UInt32 seconds = (UInt32)delta.TotalSeconds;
                        return seconds;
                    }
            }
            return 0;
        }

        public static bool IsBitSet(Byte thebyte, Byte quale)
        {
            // BitPositionInverted counts bits from the most significant end, so index 0 tests mask
            // 0x80 instead of 0x01. In that mode an index above 7 makes Convert.ToByte throw
            // OverflowException.
            if (BitPositionInverted) quale = Convert.ToByte(7 - quale);

            Byte k = 0;
            k = (Byte)(1 << quale);
            if ((k & thebyte) == k)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsBitSet16(ushort theword, Byte quale)
        {
            if (BitPositionInverted) quale = Convert.ToByte(15 - quale);
            
            Byte thebyte;
            // Splits the 16-bit value into its low and high byte and reduces the index to 0-7
            // within that byte. Example: quale 9 tests bit 1 of theword >> 8, mask 0x02.
            if (quale <= 7)
                thebyte = (Byte)theword;
            else
            {
                thebyte = (Byte)(theword >> 8);
                quale = Convert.ToByte(quale - 8);
            }

            Byte k = 0;
            k = (Byte)(1 << quale);
            if ((k & thebyte) == k)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsBitSet32(uint valore, Byte quale)
        {
            if (BitPositionInverted) quale = Convert.ToByte(31 - quale);

            Byte thebyte;
            // Picks the byte holding the bit and rebases the index into it. Example: quale 20
            // reads valore >> 16 and tests bit 4, mask 0x10. With inversion, index 0 becomes 31
            // and lands in the top byte.
            if (quale < 8)
                thebyte = (Byte)valore;
            else if (quale < 16)
            {
                thebyte = (Byte)(valore >> 8);
                quale = Convert.ToByte(quale - 8);
            }
            else if (quale < 24)
            {
                thebyte = (Byte)(valore >> 16);
                quale = Convert.ToByte(quale - 16);
            }
            else
            {
                thebyte = (Byte)(valore >> 24);
                quale = Convert.ToByte(quale - 24);
            }

            Byte k = 0;
            k = (Byte)(1 << quale);
            if ((k & thebyte) == k)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsBitSet64(ulong valore, Byte quale)
        {
            if (BitPositionInverted) quale = Convert.ToByte(63 - quale);

            // Uses the same byte selection as IsBitSet32 across eight bytes. Example: quale 45
            // reads valore >> 40 and tests bit 5.
            Byte thebyte;
            if (quale < 8)
                thebyte = (Byte)valore;
            else if (quale < 16)
            {
                thebyte = (Byte)(valore >> 8);
                quale = Convert.ToByte(quale - 8);
            }
            else if (quale < 24)
            {
                thebyte = (Byte)(valore >> 16);
                quale = Convert.ToByte(quale - 16);
            }
            else if (quale < 32)
            {
                thebyte = (Byte)(valore >> 24);
                quale = Convert.ToByte(quale - 24);
            }
            else if (quale < 40)
            {
                thebyte = (Byte)(valore >> 32);
                quale = Convert.ToByte(quale - 32);
            }
            else if (quale < 48)
            {
                thebyte = (Byte)(valore >> 40);
                quale = Convert.ToByte(quale - 40);
            }
            else if (quale < 56)
            {
                thebyte = (Byte)(valore >> 48);
                quale = Convert.ToByte(quale - 48);
            }
            else
            {
                thebyte = (Byte)(valore >> 56);
                quale = Convert.ToByte(quale - 56);
            }

            Byte k = 0;
            k = (Byte)(1 << quale);
            if ((k & thebyte) == k)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // su 8 bit
        public static Byte SetBit(Byte thebyte, Byte quale, bool On)
        {
            // Setting ORs in a one-bit mask; clearing ANDs with its complement. Example:
            // SetBit(0x0F, 1, false) uses mask 0x02 and complement 0xFD, giving 0x0D. With
            // BitPositionInverted, index 1 addresses mask 0x40 instead.
            if (BitPositionInverted) quale = Convert.ToByte(7 - quale);
            
            Byte t = 1;
            t <<= quale;
            if (On)
                return ((Byte)(thebyte | t));
            else
            {
                t = (Byte)~t;
                return ((Byte)(thebyte & t));
            }
        }
        // su 16 bit
        public static UInt16 SetBit16(UInt16 valore, Byte quale, bool On)
        {
            // Same scheme as SetBit over 16 bits; inversion maps index 0 to bit 15.
            if (BitPositionInverted) quale = Convert.ToByte(15 - quale);
            
            UInt16 t = 1;
            t <<= quale;
            if (On)
                return ((UInt16)(valore | t));
            else
            {
                t = (UInt16)~t;
                return ((UInt16)(valore & t));
            }
        }
        // su 32 bit
        public static UInt32 SetBit32(UInt32 valore, Byte quale, bool On)
        {
            // Same scheme over 32 bits. The language uses only the low five bits of a uint shift
            // count, so only indices 0-31 are meaningful.
            if (BitPositionInverted) quale = Convert.ToByte(31 - quale);
            
            UInt32 t = 1;
            t <<= quale;
            if (On)
                return valore | t;
            else
            {
                t = ~t;
                return valore & t;
            }
        }
        // su 64 bit
        public static UInt64 SetBit64(UInt64 valore, Byte quale, bool On)
        {
            // 64-bit variant. Inversion maps index 0 to bit 63, and the language takes the shift
            // count modulo 64.
            if (BitPositionInverted) quale = Convert.ToByte(63 - quale);
            
            UInt64 t = 1;
            t <<= quale;
            if (On)
                return valore | t;
            else
            {
                t = ~t;
                return valore & t;
            }
        }

        /// <summary>
        /// aut holds one character per permission, and the character at index quale decides: "0"
        /// means denied, any other character granted. Example: "1010" with quale 1 returns false.
        /// An index at or past the end of the string makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static bool IsAuth(string aut, byte quale)
        {
            if (aut.Substring(quale, 1) == "0")
                return false;
            else
                return true;
        }
    }
}
