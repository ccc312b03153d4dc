namespace PanelAnchise
{
    public partial class ucGruppi
    {
        // Device types that ucGruppi.Handlers.cs tests by name; nothing in the code fixes the numbers,
        // so they follow the device-type list after the last type the loop pages use (20, the opto).
        public enum enPeriferiche { CBU = 21, SAB = 22 }

        // Kind of line handed to ucCommonLinePrg through pubCommnLine.tipo; declaration order.
        public enum enAlarmType { ACTION }
    }
}
