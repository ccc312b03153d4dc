namespace PanelAnchise
{
    public partial class ucPanelMicro
    {
        // Bit numbers of the dialer option byte read from the panel.
        public static class Function
        {
            public static class DtBits
            {
                public const byte b0 = 0;
                public const byte b1 = 1;
                public const byte b2 = 2;
                public const byte b3 = 3;
            }
        }
    }
}
