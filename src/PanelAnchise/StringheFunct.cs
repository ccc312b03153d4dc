using System;
using System.IO;
using System.Text;

namespace PanelAnchise
{
    /// <summary>
    /// Text of the user interface in the current language. The strings are read from
    /// Language\&lt;name&gt;.str into globaldatatype.StringheGlobali, one per line:
    /// "section.id&lt;TAB&gt;text" (for example "140.101&lt;TAB&gt;Descrizione") or
    /// "name&lt;TAB&gt;text" for the named strings. Empty lines and lines starting with ';' are
    /// skipped; "\n" in a text stands for a line break.
    /// </summary>
    public class StringheFunct
    {
        /// <summary>
        /// Fills the holder with the strings of the language file at path, replacing the ones
        /// loaded before. Returns false, and leaves the holder empty, if the file cannot be read.
        /// </summary>
        public static bool CaricaFile(string path, globaldatatype.StringheGlobaliType tabella)
        {
            tabella.stringhelinguaInd.Clear();
            tabella.stringhelingua.Clear();
            if (!File.Exists(path)) return false;
            foreach (string riga in File.ReadAllLines(path, Encoding.UTF8))
            {
                int tab = riga.IndexOf('\t');
                if (tab <= 0 || riga.StartsWith(";")) continue;
                string chiave = riga.Substring(0, tab).Trim();
                string testo = riga.Substring(tab + 1).Replace("\\n", Environment.NewLine);
                int pos = tabella.stringhelinguaInd.IndexOf(chiave);
                if (pos >= 0)
                    tabella.stringhelingua[pos] = testo;
                else
                {
                    tabella.stringhelinguaInd.Add(chiave);
                    tabella.stringhelingua.Add(testo);
                }
            }
            return true;
        }

        /// <summary>
        /// Text number indice of section sezione; with bUsaMaiuscole its first letter is upper
        /// case. A string that is not in the file gives an empty text.
        /// </summary>
        public static string CercaStringa(int sezione, globaldatatype.StringheGlobaliType tabella, int indice, bool bUsaMaiuscole = false)
        {
            return Cerca(tabella, sezione + "." + indice, bUsaMaiuscole);
        }

        public static string CercaStringa(int sezione, globaldatatype.StringheGlobaliType tabella, uint indice, bool bUsaMaiuscole = false)
        {
            return Cerca(tabella, sezione + "." + indice, bUsaMaiuscole);
        }

        /// <summary>
        /// The section's own name, kept as its text number 100 (the sub-texts follow from 101).
        /// </summary>
        public static string CercaStringa(int sezione, globaldatatype.StringheGlobaliType tabella)
        {
            return CercaStringa(sezione, tabella, 100);
        }

        /// <summary>
        /// Named text: the key is the name of the value (e.g. StringheGuiLang.pnlLoopItem).
        /// </summary>
        public static string CercaStringa(globaldatatype.StringheGlobaliType tabella, Enum voce, bool bUsaMaiuscole = false)
        {
            return Cerca(tabella, voce.ToString(), bUsaMaiuscole);
        }

        private static string Cerca(globaldatatype.StringheGlobaliType tabella, string chiave, bool bUsaMaiuscole)
        {
            int pos = tabella.stringhelinguaInd.IndexOf(chiave);
            if (pos < 0) return "";
            string testo = (string)tabella.stringhelingua[pos];
            if (bUsaMaiuscole && testo.Length > 0)
                testo = char.ToUpper(testo[0]) + testo.Substring(1);
            return testo;
        }
    }
}
