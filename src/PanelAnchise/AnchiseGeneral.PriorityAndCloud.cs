/*
 * Fills a node's default settings in place. InitPriority writes fixed priority bytes for panel
 * audio sources, flash messages, SD messages and composed messages. InitCloud writes cloud
 * parameters into both the full and COMPACT records. Both take the node by ref and write into
 * arrays it must already hold; AES_Key is the one array allocated here.
 */
using System;

namespace PanelAnchise
{
    public partial class AnchiseGeneral
    {
        static private void InitPriority(ref T_Nodo Nodo)
        {
            Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg[MEX_AUDIO_SRC.MIC_PANEL_1].Priority = 0xFF;
            Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg[MEX_AUDIO_SRC.MIC_REMOTE_PANEL_1].Priority = URLS_CLOUD_MAX_CHAR;
            Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg[MEX_AUDIO_SRC.MIC_PANEL_2].Priority = 0x13;
            Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg[MEX_AUDIO_SRC.MIC_REMOTE_PANEL_2].Priority = 0x14;
            Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg[MEX_AUDIO_SRC.MIC_TILT].Priority = 0xA9;
            Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg[MEX_AUDIO_SRC.MIC_BASE].Priority = 0xFE;
            Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg[MEX_AUDIO_SRC.EXT_AUDIO_SRC_1].Priority = 0x9F;
            Nodo.IFAMEVACModulePrg.AudioSourcePanelPrg[MEX_AUDIO_SRC.EXT_AUDIO_SRC_2].Priority = 0xA0;

            // Each loop counts down from its base, so a lower index gets a higher byte: here i=0
            // gives 0xFD and i=8 gives 0xF5; next, i=9 gives 0xDB and i=17 gives 0xD3; then i=22
            // gives 0x90 and i=29 gives 0x89.
            for (int i = 0; i < 9; i++)
                Nodo.IFAMEVACModulePrg.FlashMexPriority[i] = Convert.ToByte(0xFD - i);

            for (int i = 9; i < 18; i++)
                Nodo.IFAMEVACModulePrg.FlashMexPriority[i] = Convert.ToByte(0xE4 - i);

            for (int i = 22; i < 30; i++)
                Nodo.IFAMEVACModulePrg.FlashMexPriority[i] = Convert.ToByte(0xB2 - i);

            // These run after the loops, so they win wherever their indices fall inside a loop
            // range.
            Nodo.IFAMEVACModulePrg.FlashMexPriority[FLASH_MEX.EXTERN_MIC_MESSAGE] = Convert.ToByte(0xF4);
            Nodo.IFAMEVACModulePrg.FlashMexPriority[FLASH_MEX.EXTERN_MIC_MESSAGE2] = Convert.ToByte(0xF3);
            Nodo.IFAMEVACModulePrg.FlashMexPriority[FLASH_MEX.EXTERN_AUDIO_SRC_MESSAGE] = Convert.ToByte(0xD2);

            // Values run from 0x8C down to 0x65, staying inside a byte, so Convert.ToByte does not
            // throw.
            for (int i = 0; i < 40; i++)
                Nodo.IFAMEVACModulePrg.SDMexPriority[i] = Convert.ToByte(0x8C - i);

            for (int i = 0; i < 8; i++)
                Nodo.IFAMEVACModulePrg.ComposedMexPanelPrg[i].Priority = Convert.ToByte(0x5A - i);
        }
        public static void InitCloud(ref T_Nodo Nodo)
        {
            // The shared UTF-8 instance is read-only; the clone can take a fallback that drops
            // characters it cannot encode.
            System.Text.Encoding enc = (System.Text.Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
            enc.EncoderFallback = new System.Text.EncoderReplacementFallback(String.Empty);
            String S = "Europe/Rome";
            S += '\0';
            byte[] TempBuf = new byte[40];
            enc.GetBytes(S, 0, S.Length, TempBuf, 0);
            // Only the first 11 bytes of the encoded name reach each TimeZone array.
            Array.Copy(TempBuf, Nodo.CloudParametersPrg.TimeZone, 11);
            Array.Copy(TempBuf, Nodo.CloudParametersPrgCOMPACT.TimeZone, 11);
            for (int i = 0; i < 32; i++)
            {
                Nodo.CloudParametersPrg.EvtToCloud[i] = 0xFF;
                Nodo.CloudParametersPrgCOMPACT.EvtToCloud[i] = 0xFF;
            }
            for (int i = 0; i < 200; i++)
            {
                Nodo.CloudParametersPrg.SoftwareData[i] = 0xFF;
                Nodo.CloudParametersPrgCOMPACT.SoftwareData[i] = 0xFF;
            }
            
            Nodo.CloudParametersPrgCOMPACT.AES_Key = new byte[16];
            // The full and COMPACT records get matching values under different field names.
            Nodo.CloudParametersPrg.FaultSocketTimeout = 60;
            Nodo.CloudParametersPrg.KeepAliveTimeout = 15;
            Nodo.CloudParametersPrgCOMPACT.FailureDelay = 60;
            Nodo.CloudParametersPrgCOMPACT.KeepAliveTimeout = 15;
        }
    }
}
