namespace PanelAnchise
{
    public partial class ucReportLamp
    {
        // Language sections of the lamp report; the numbers follow the names (nothing else fixes them).
        public static class eTABELLE
        {
            public const int TABELLA03 = 3;
            public const int TABELLA05 = 5;
            public const int TABELLA06 = 6;
            public const int TABELLA07 = 7;
        }

        // Icon codes of FormDialogMessage: 0 warning/error, 1 information.
        public enum eMessageIcon { Warning = 0, Information = 1 }
    }
}
