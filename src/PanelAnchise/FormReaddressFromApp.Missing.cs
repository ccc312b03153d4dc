namespace PanelAnchise
{
    public partial class FormReaddressFromApp
    {
        // Addresses of AnchiseComm.ReadAggiorna/WriteAggiorna: 0 only connects and checks the
        // signature, 30 writes the passing command, 29 reads its status and counter, 100 the loop.
        public enum eCmd
        {
            CONNESSIONE = 0,
            LOOP_LETTURA_CONTATORE = 29,
            LOOP_SCRITTURA = 30,
            LOOP_LETTURA = 100
        }

        // Status of LoopModulePrg.PassingCmd[]; 0 is the cleared state written before a command.
        public enum PassingCmd : uint
        {
            END_ELABORATING = 1,
            END_TIMEOUT = 2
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
