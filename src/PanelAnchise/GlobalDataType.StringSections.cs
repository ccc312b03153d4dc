namespace PanelAnchise
{
    public partial class globaldatatype
    {
        /// <summary>
        /// String-table sections of the LAN board screens (first argument of CercaStringa).
        /// </summary>
        public T_Maschere Maschere = new T_Maschere();

        /// <summary>
        /// String-table section of the IFAM-EVAC texts.
        /// </summary>
        public T_StringheCorrenti StringheCorrenti = new T_StringheCorrenti();

        public class T_Maschere
        {
            public int MENUPRINCIPALE_PANEL = 130;
            public int LAN = 231;
            public int RISERVATA4 = 241;
            public int LAN_EVAC = 245;
            public int ASSETS = 527;
            public int LAN_MAPPE = 313;
            public int LAN_AUTOMAZIONI = 317;
            public int RISERVATA3 = 318;
            public int LAN_SUPERVISIONE = 326;
            public int CERCA_DISP = 523;
            public int CERCA_DISP2 = 524;
        }

        public class T_StringheCorrenti
        {
            public int ANCHISE_STR = 503;
        }
    }
}
