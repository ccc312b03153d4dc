namespace PanelAnchise
{
    public partial class FormReaddressFromApp
    {
        // Addresses of AnchiseComm.ReadAggiorna/WriteAggiorna: 99 reads the loop module's firmware
        // (FW_MODULO, checked next), 30 writes the passing command, 29 reads its status and counter, 100 the loop.
        public enum eCmd
        {
            CONNESSIONE = 99,
            LOOP_LETTURA_CONTATORE = 29,
            LOOP_SCRITTURA = 30,
            LOOP_LETTURA = 100
        }

        // Status of LoopModulePrg.PassingCmd[]; 0 is the cleared state written before a command, 2 and 3
        // end it, 3 with success (as ucLoop and ucRealTime read it).
        public enum PassingCmd : uint
        {
            END_ELABORATING = 2,
            END_TIMEOUT = 3
        }

        // Language sections (IO_GENERICO_ERROR, MAIN_STATUS) and text ids of the messages; nothing
        // fixes the numbers, they follow declaration order.
        public enum eStG
        {
            IO_GENERICO_ERROR,
            MAIN_STATUS,
            AUTORADDRESSING_INFO_FW_NON_RICONOSCIUTO,
            AUTORADDRESSING_INFO_NEW_FW_FOR_THIS_PANEL,
            AUTORADDRESSING_INFO_CONFIGURAZIONE_NOT_DEFINED,
            FINALE
        }
    }
}
