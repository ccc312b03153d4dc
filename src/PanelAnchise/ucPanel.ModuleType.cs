namespace PanelAnchise
{
    public partial class ucPanel
    {
        // CanStatus.Modules[].Tipo of the boards on the CAN bus. 1 to 11 are the codes of
        // AnchiseComm.LeggiCanStatus' switch (loop, PSU, dialer, NAC, relay, IO, expander, ...,
        // extinguish, ..., LAN); the remaining boards have no number in the code and follow in
        // declaration order.
        public enum e_ModuleType : byte
        {
            COM_MODULE_SOUNDER_GENERATOR = 1,
            COM_MODULE_PSU = 2,
            COM_MODULE_485_CONV = 3,
            COM_MODULE_NAC_CONV = 4,
            COM_MODULE_RELE_CONV = 5,
            COM_MODULE_IO_16_CONV = 6,
            COM_MODULE_230_CONV = 7,
            COM_MODULE_EXT_CONV = 9,
            COM_MODULE_LAN_MASTER = 11,
            COM_MODULE_NAC_18V_CONV,
            COM_MODULE_IO_CONV,
            COM_MODULE_IFAM_EVAC_V0,
            COM_MODULE_IFAM_FFT_V0,
            COM_MODULE_IFAM_AMP_V0,
            COM_MODULE_IFAM_IDANET_V0
        }
    }
}
