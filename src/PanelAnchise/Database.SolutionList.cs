/*
 * Reads the SOLUZIONI table and single values from the data database through OleDb. Each method
 * opens its own connection with ApriChiudiConnessione on PathDataDB() and closes it before
 * returning. The file also packs strings into fixed-length byte fields.
 */
namespace PanelAnchise
{
    using System;

    using System.Data;
    using System.Data.OleDb;

    using static PanelAnchise.AnchiseGeneral;


    internal partial class Database
    {
        /// <summary>
        /// Returns exactly lenMax bytes: the UTF-8 bytes of s, cut at lenMax and zero-padded, so
        /// "abc" with lenMax 5 gives 61 62 63 00 00. Null or empty gives all zeros, and a cut can
        /// split a multi-byte character.
        /// </summary>
        private static byte[] ScriviStringa(string s, int lenMax)
        {
            byte[] ret = new byte[lenMax];

            if (string.IsNullOrEmpty(s))
                return ret;
            else
            {

                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(s);
                int len = Math.Min(buffer.Length, lenMax);
                Array.Copy(buffer, ret, len);
                return ret;

            }

        }

        /// <summary>
        /// Fills a DataSet with every row of SOLUZIONI. If the connection does not open or any step
        /// throws, the DataSet is returned as it stands, so an empty result does not tell a failure
        /// from an empty table.
        /// </summary>
        public static DataSet LoadSOLUZIONI(Tag_RAM_Globale RamGlobale)
        {
            OleDbConnection InterLNL;
            OleDbCommand In_SELECT_SOLUZIONI;
            OleDbDataAdapter dts;

            DataSet DSet = new DataSet();


            InterLNL = new OleDbConnection();


            try
            {
                if (ApriChiudiConnessione(ref InterLNL, "", "", PathDataDB(), true))
                {

                    string sqlcmd = "";

                    sqlcmd += "SELECT * FROM SOLUZIONI ";




                    In_SELECT_SOLUZIONI = new OleDbCommand(sqlcmd, InterLNL);
                    dts = new OleDbDataAdapter(In_SELECT_SOLUZIONI);
                    dts.Fill(DSet);
                    InterLNL.Close();
                    InterLNL = null;
                    return DSet;
                }
                else
                {
                    return DSet;

                }

            }
            catch (Exception err)
            {
                return DSet;
            }

        }


        /// <summary>
        /// Returns the GetMaxID result for ID_SOLUZIONE as text, or an empty string when the
        /// connection does not open.
        /// </summary>
        public static string GetNextID()
        {
            string nextId = "";

            OleDbConnection InterLNL = new OleDbConnection();

            if (ApriChiudiConnessione(ref InterLNL, "", "", PathDataDB(), true))
            {
                nextId = GetMaxID(InterLNL, "SOLUZIONI", "ID_SOLUZIONE").ToString();
                InterLNL.Close();
                return nextId;
            }
            else return "";
        }


        /// <summary>
        /// Returns the value LoadLanguage writes through its ref argument, or null when the
        /// connection does not open.
        /// </summary>
        public static string findLanguage()
        {
            string LinguaDB = null;

            OleDbConnection InterLNL = new OleDbConnection();

            if (ApriChiudiConnessione(ref InterLNL, "", "", PathDataDB(), true))
            {
                LoadLanguage(ref LinguaDB, InterLNL);
            }

            InterLNL.Close();
            return LinguaDB;
        }


        public static globaldatatype _DatiGlobali = new globaldatatype();


    }
}
