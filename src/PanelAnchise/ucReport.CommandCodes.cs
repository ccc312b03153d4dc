namespace PanelAnchise
{
    public partial class ucReport
    {
        // Codes the report page hands to AnchiseComm: Read address 13 reads the logger, base 16
        // gives the hexadecimal serial number (as elsewhere with ConvertAny2Any(.., 10, 16)).
        public static class anchiseGeneral
        {
            public enum CMDS { READ_LOGGER = 13 }
            public enum Conversion { HEX10_DEC10 = 16 }
        }

        // LeggiFirmaRom's read mode: 255 reads the whole signature, as every other caller does.
        public enum enum_legge_versioni { LEGGE_TUTTO = 255 }
    }
}
