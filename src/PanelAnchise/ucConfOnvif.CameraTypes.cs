namespace PanelAnchise
{
    public partial class ucConfOnvif
    {
        // TelecamereOnvif[].Tipo: 0 a camera at a plain address, 1 an address in brackets.
        public static class typeTelecamera
        {
            public const byte telecamera = 0;
        }
    }
}
