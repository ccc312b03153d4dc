/*
 * Helpers for one node of the global RAM structure and for string encryption. The cluster is
 * picked with _A[0] and the node with _A[1]. CaricaUsciteInGruppoZero adds output entries to the
 * per-group MyGrupList lists that CreaGrupList reads. GruppiConnessi walks the GrupList slot
 * chains that CreaGrupList writes. EncryptString and DecryptString rebuild the shared keyb field
 * from MyKey on every call and use the shared ivb; the Key variants take the key as an argument
 * instead. The remaining helpers check one character of a user's permission string and pack a
 * ushort into two bytes and back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Text;

namespace PanelAnchise
{
    public partial class AnchiseFunction
    {
        /// <summary>
        /// Adds one output entry, built from p, to group myGruppo of the node, but only when no
        /// entry in that list Equals it, so repeated calls with the same p leave one copy. Only the
        /// type codes tested below do anything; any other p.tipo leaves the list unchanged. The
        /// tests exclude one another, so at most one entry is added per call. _Ram_Globale is
        /// passed by ref, so the caller sees the added entry.
        /// </summary>
        public static void CaricaUsciteInGruppoZero(ref AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo, IngressoUscite p)
        {
            if (p.tipo == 1)
            {
                // Every branch builds the entry the same way, taking the panel from _A[1] and the
                // rest from p; only the accepted codes differ. A_tipo_OUT keeps the exact code, so
                // entries that differ only in code are distinct.
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool flag = false;
                // Linear search with Equals over the group's current outputs; the first equal
                // entry stops it, and then nothing is added.
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }

            if (p.tipo == 2)
            {
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool flag = false;
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }

            if (p.tipo == 4)
            {
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool flag = false;
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }

            if (p.tipo == 3)
            {
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool flag = false;
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }

            if (p.tipo == 5)
            {
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool flag = false;
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }

            if (p.tipo == 27)
            {
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool flag = false;
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }

            if (p.tipo == 50)
            {
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool flag = false;
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }

            if (p.tipo == 51)
            {
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool flag = false;
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }

            // Codes 114 to 119 share one block. Each keeps its own value in A_tipo_OUT, so the
            // same device under two of these codes gives two entries.
            if (p.tipo == 114 || p.tipo == 115 || p.tipo == 116 || p.tipo == 117 || p.tipo == 118 || p.tipo == 119)
            {
                AnchiseGeneral.T_GroupList_OUT newitem = default(AnchiseGeneral.T_GroupList_OUT);
                newitem.A_panel_OUT = _A[1];
                newitem.A_tipo_OUT = p.tipo;
                newitem.indice_OUT = p.indice;
                newitem.Modulo_OUT = p.loopModulo;
                newitem.Loop_OUT = p.loopOnModulo;
                newitem.protocollo_OUT = p.protocollo;
                newitem.commontype_OUT = p.tipoDevice;
                bool res = false;
                foreach (AnchiseGeneral.T_GroupList_OUT item in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT)
                {
                    if (item.Equals(newitem))
                    {
                        res = true;
                        break;
                    }
                }

                if (!res)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[myGruppo].GroupOUT.Add(newitem);
                }
            }
        }

        /// <summary>
        /// Returns true only when the user's Level_SW is non-empty and has '1' at position sezione,
        /// counted from 0. Example: Level_SW "0110" gives true for sezione 1 and 2 and false for 0
        /// and 3. A sezione at or past the string's length makes Substring throw
        /// ArgumentOutOfRangeException. A null Level_SW passes the empty test and then throws on
        /// Substring.
        /// </summary>
        public static bool ControllaLivelloUser(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int sezione, int IDuser)
        {
            bool ret = false;
            // An empty permission string grants nothing, whatever sezione is.
            if (_Ram_Globale.User[IDuser].Level_SW != "")
                if (_Ram_Globale.User[IDuser].Level_SW.Substring(sezione, 1) == "1")
                    ret = true;
            return ret;
        }
        /// <summary>
        /// Builds a 32-byte key from the first 32 characters of MyKey, one byte per character,
        /// parsing each as a decimal number. Every character must therefore be a digit, and each
        /// key byte lies from 0 to 9. A MyKey shorter than 32 makes Substring throw, and a
        /// non-digit makes byte.Parse throw FormatException.
        /// </summary>
        private static byte[] LoadKey()
        {
            byte[] key = new byte[32];
            for (int i = 0; i < 32; i++)
            {
                string s = AnchiseFunction.MyKey.Substring(i, 1);
                key[i] = byte.Parse(s);
            }
            return key;
        }
        /// <summary>
        /// Joins two bytes big-endian, with byte1 as the high byte: ToShort(0x12, 0x34) gives
        /// 0x1234, which is 4660.
        /// </summary>
        public static ushort ToShort(byte byte1, byte byte2)
        {
            return (ushort)(byte1 << 8 | byte2);
        }
        /// <summary>
        /// Inverse of ToShort: 4660 (0x1234) gives byte1 0x12 and byte2 0x34; the byte cast keeps
        /// only the low 8 bits.
        /// </summary>
        public static void FromShort(ushort number, out byte byte1, out byte byte2)
        {
            byte1 = (byte)(number >> 8);
            byte2 = (byte)number;
        }
        /// <summary>
        /// Encrypts src with the MyKey-derived key and ivb and returns Base64. ASCII encoding turns
        /// any character above 127 into '?', so such text does not come back unchanged.
        /// RijndaelManaged is used with its defaults, a 128-bit block with CBC and PKCS7 padding,
        /// so the ciphertext length rounds up to the next multiple of 16: 5 bytes give 16 and 16
        /// bytes give 32. A null src throws on ToCharArray.
        /// </summary>
        public static string EncryptString(string src)
        {
            // Reassigns the shared keyb field on each call, so after this method runs it holds the
            // key built from MyKey.
            AnchiseFunction.keyb = AnchiseFunction.LoadKey();
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(src.ToCharArray());
            byte[] array = new byte[0];
            MemoryStream memoryStream = new MemoryStream();
            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            // RijndaelManaged takes keys of 16, 24 or 32 bytes; LoadKey's 32 bytes give a 256-bit
            // key.
            CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateEncryptor(AnchiseFunction.keyb, AnchiseFunction.ivb), CryptoStreamMode.Write);
            try
            {
                cryptoStream.Write(bytes, 0, bytes.Length);
                // FlushFinalBlock writes the last, padded block into memoryStream; without it the
                // ciphertext read by ToArray would lack its final block.
                cryptoStream.FlushFinalBlock();
                array = memoryStream.ToArray();
            }
            finally
            {
                memoryStream.Close();
                cryptoStream.Close();
            }
            return System.Convert.ToBase64String(array);
        }
        /// <summary>
        /// Reverses EncryptString: Base64 decode, then decrypt with the MyKey-derived key and ivb.
        /// An empty src comes back unchanged and keyb is not touched. There is no catch here, so
        /// bad Base64 throws FormatException, a null src throws ArgumentNullException, and a wrong
        /// key or damaged data can throw CryptographicException to the caller.
        /// </summary>
        public static string DecryptString(string src)
        {
            if (src != string.Empty)
            {
                AnchiseFunction.keyb = AnchiseFunction.LoadKey();
                byte[] array = System.Convert.FromBase64String(src);
                // Sized to the ciphertext, which padding makes at least as long as the plaintext;
                // the bytes past the plaintext stay 0.
                byte[] array2 = new byte[array.Length];
                RijndaelManaged rijndaelManaged = new RijndaelManaged();
                MemoryStream memoryStream = new MemoryStream(array);
                CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateDecryptor(AnchiseFunction.keyb, AnchiseFunction.ivb), CryptoStreamMode.Read);
                try
                {
                    cryptoStream.Read(array2, 0, array2.Length);
                }
                finally
                {
                    memoryStream.Close();
                    cryptoStream.Close();
                }
                // Each nonzero byte becomes one char, which matches the one-byte ASCII encoding
                // EncryptString uses. Zero bytes, including the unused tail of array2, are
                // dropped, so a '\0' inside the original text is dropped too.
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < array2.Length; i++)
                {
                    if (array2[i] != 0)
                    {
                        stringBuilder.Append((char)array2[i]);
                    }
                }
                return stringBuilder.ToString();
            }
            return src;
        }
        //
        //decriptazione keyparamentrica
        //
        public static string DecryptStringKey(string src, byte[] Key)
        {
            // Same steps as DecryptString with the caller's Key, and keyb is left alone. Every
            // exception is caught and turned into "": bad or null Base64, a Key length Rijndael
            // rejects, a failed decryption. So "" comes back both for empty input and for any
            // failure.
            try
            {
                if (src != string.Empty)
                {
                    byte[] array = System.Convert.FromBase64String(src);
                    byte[] array2 = new byte[array.Length];
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    MemoryStream memoryStream = new MemoryStream(array);
                    CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateDecryptor(Key, AnchiseFunction.ivb), CryptoStreamMode.Read);
                    try
                    {
                        cryptoStream.Read(array2, 0, array2.Length);
                    }
                    finally
                    {
                        memoryStream.Close();
                        cryptoStream.Close();
                    }
                    StringBuilder stringBuilder = new StringBuilder();
                    for (int i = 0; i < array2.Length; i++)
                    {
                        if (array2[i] != 0)
                        {
                            stringBuilder.Append((char)array2[i]);
                        }
                    }
                    return stringBuilder.ToString();
                }
                return src;
            }
            catch (Exception)
            {
                return "";
            }

        }
        //
        //incriptazione keyparamentrica
        //
        public static string EncryptStringKey(string src, byte[] Key)
        {
            // Same steps as EncryptString with the caller's Key; keyb is not changed. There is no
            // catch, so a null src or a Key of a length Rijndael rejects throws to the caller.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(src.ToCharArray());
            byte[] array = new byte[0];
            MemoryStream memoryStream = new MemoryStream();
            RijndaelManaged rijndaelManaged = new RijndaelManaged();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateEncryptor(Key, AnchiseFunction.ivb), CryptoStreamMode.Write);
            try
            {
                cryptoStream.Write(bytes, 0, bytes.Length);
                cryptoStream.FlushFinalBlock();
                array = memoryStream.ToArray();
            }
            finally
            {
                memoryStream.Close();
                cryptoStream.Close();
            }
            return System.Convert.ToBase64String(array);
        }
        // trova gruppi connessi a myGruppo
        public static void GruppiConnessi(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int[] _A, int myGruppo, ref System.Collections.Generic.List<int> listaGruppi)
        {

            // Walks one GrupList chain from slot myGruppo, adding each slot's GroupId to
            // listaGruppi, which is cleared first. Example: slot 1 holds group 3 and points to 2,
            // and slot 2 holds group 7 and points to 65535. A start of 1 then gives [3, 7], and a
            // start of 0xFFFF gives an empty list.
            bool sali = true;
            int newgruppo = myGruppo;
            int conta = 0;
            listaGruppi.Clear();
            while (sali)
            {
                // 0xFFFF is 65535, the end mark CreaGrupList writes in the last slot of each chain
                // and in every cleared slot.
                if (newgruppo != 0xFFFF)
                {
                    listaGruppi.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[newgruppo].GroupId);
                    newgruppo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[newgruppo].NextGroup;
                }
                else
                    sali = false;
                //
                conta++;
                // Counts steps, so a chain whose NextGroup links loop back still ends after 10000
                // ids have been added.
                if ((conta >= 10000))
                    sali = false;
            }

        }
    }
}
