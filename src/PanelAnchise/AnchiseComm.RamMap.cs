/*
 * Sends five-byte codes to the panel through the channel's CommandIAS call and keeps a table of
 * fixed panel memory addresses. inOutProgrammazioneIAS resends as long as the reply is 254, up to
 * channel.opt.tries attempts. It shows a localized message box for the result only when inOut is
 * 1, and returns the last reply code in every case. The nested RamMap class holds uint fields for
 * program tables, runtime tables and loop registers. Its InitRamMap method writes the known values
 * for release "1.00" back into a subset of those fields.
 */
using System;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using NLog;
using static PanelAnchise.StringheFunct;
using static PanelAnchise.globaldatatype;
namespace PanelAnchise
{
    public partial class AnchiseComm

    {
        /// <summary>
        /// Built by plain concatenation of the startup directory, the filemap folder and a trailing
        /// backslash, so a caller can append a file name with no separator.
        /// </summary>
        public static string offline_file__map_path = System.Windows.Forms.Application.StartupPath + "\\filemap\\";
        /// <summary>
        /// Shared by every instance of the class; only the catch block in inOutProgrammazioneIAS
        /// writes to it here.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Any inOut value other than 0 or 1 sends nothing and returns 0. The return value is the
        /// last CommandIAS reply, or whatever res held when an exception was caught. The code array
        /// must hold at least five bytes.
        /// </summary>
        public int inOutProgrammazioneIAS(byte inOut, byte OptCommand, byte[] code, byte command)
        {
            // Only the first five bytes of code are sent, and extra bytes are ignored. A shorter
            // array throws at one of the copy lines below, and the method returns 0 without
            // contacting the panel.
            byte[] ClusterData = new byte[5];
            // Starting at 0 means a failure before any send returns 0. That is also the reply
            // value that, for inOut 1, shows the first message.
            int res = 0;
            try
            {
                ClusterData[0] = code[0];
                ClusterData[1] = code[1];
                ClusterData[2] = code[2];
                ClusterData[3] = code[3];
                ClusterData[4] = code[4];
                if (inOut == 1)
                {
                    // First attempt. When inOut is 1, the reply picks which message the user sees
                    // below.
                    res = this.channel.CommandIAS(0, 0, command, ClusterData, 0u, 1, OptCommand, 4);
                    // Only 254 is retried, and any other reply ends the loop at once. The first
                    // call plus tries - 1 retries gives at most tries calls in total. For example,
                    // with tries = 3 and replies 254, 254, 0, the loop stops at the third call
                    // with res = 0. With tries at 1 or less the loop body never runs.
                    if (res == 254) {
                        for (int i = 0; i < channel.opt.tries - 1; i++)
                        {

                            res = this.channel.CommandIAS(0, 0, command, ClusterData, 0u, 1, OptCommand, 4);
                            if (res != 254)
                                break;

                        }
                    }
                    // Each handled reply maps to one entry of the global string table through
                    // CercaStringa. Replies 0 and 255 share the same entry. Replies not listed
                    // here, such as 3, show no message but are still returned.
                    if (res == 0)
                    {
                        MessageBox.Show(CercaStringa(243, _DatiGlobali.StringheGlobali, 104), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (res == 1)
                    {
                        MessageBox.Show(CercaStringa(243, _DatiGlobali.StringheGlobali, 105), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (res == 2)
                    {
                        MessageBox.Show(CercaStringa(243, _DatiGlobali.StringheGlobali, 106), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (res == 254)
                    {
                        // Reached only when the reply was still 254 after every allowed attempt.
                        MessageBox.Show(CercaStringa(243, _DatiGlobali.StringheGlobali, 107), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (res == 255)
                    {
                        // A 255 reply stays silent when OptCommand is 0 and shows the same message
                        // as reply 0 otherwise.
                        if (OptCommand != 0)
                            MessageBox.Show(CercaStringa(243, _DatiGlobali.StringheGlobali, 104), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (inOut == 0)
                {
                    // Silent path with the same send and retry as above. The caller must read the
                    // returned code itself, because no message box is shown here.
                    res = this.channel.CommandIAS(0, 0, command, ClusterData, 0u, 1, OptCommand, 4);
                    if (res==254) { 
                    for (int i = 0; i < channel.opt.tries - 1; i++)
                        {

                            res = this.channel.CommandIAS(0, 0, command, ClusterData, 0u, 1, OptCommand, 4);
                            if (res != 254)
                                break;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed instead of rethrown. The caller gets the
                // res value current at the failure, for example 0 for a short code array, or the
                // panel's reply if a message box call threw.
                logger.Error(ex, "inOutProgrammazioneIAS failed, returning code {0}", res);
            }

            return res;
        }
        public partial class RamMap
        {
            
            /// <summary>
            /// RamMap fields are public and mutable. A field without an initializer, like this one,
            /// starts at 0.
            /// </summary>
            public uint _20msTimer;

            public uint _Pc_Programming;

            /// <summary>
            /// These initializers equal the values that the "1.00" case of InitRamMap assigns. A
            /// new RamMap therefore already holds them before InitRamMap is called.
            /// </summary>
            public uint LoopModulePrg = 0xA0CBB800;

            public uint Codes = 0xA0CF2800;

            public uint ZonePrg = 0xA0CF2904;

            public uint TimerPrg = 0xA0CF8E94;

            public uint FestivePrg = 0xA0CF9314;

            public uint NacModulePrg = 0xA0CF948C;

            public uint PSUModulePrg = 0xA0CFA34C;

            public uint GroupsPrg = 0xA0CFA62C;

            public uint GroupsMatrix = 0xA0CFC06C;

            public uint EquationPrg = 0xA0D0A16C;

            public uint FilterAcceptEvent = 0xA0D23264;

            public uint LanModulePrg = 0xA0D26694;

            /// <summary>
            /// Holds the same address as ExtinguishPrg below.
            /// </summary>
            public uint ExtinguishModulePrg = 0xA0D266A0;

            public uint ExtinguishPrg = 0xA0D266A0;

            public uint SnapShotInfo = 0xA0D2ED90;

            /// <summary>
            /// Holds the same address as PeriodicActionPrg.
            /// </summary>
            public uint FaultDatePrg = 0xA0D32C10;
            /// <summary>
            /// This field and the four after it have no initializer, so they stay 0 unless set
            /// elsewhere. InitRamMap does not touch them.
            /// </summary>
            public uint MimicPrg;

            public uint CloudParametersPrg;

            public uint CloudPrg;

            public uint CCOMModulePrg;

            public uint CCOMLocalPrg;

            public uint PeriodicActionPrg = 0xA0D32C10;

            public uint DaylightSavingItem = 0xA0D33C20;

             public uint TriggerPrg = 0xA0D10BEC;

            public uint ActionList = 0xA0D14E54;

             /// <summary>
             /// PanelPrg and PanelRt are initialized to the same address.
             /// </summary>
             public uint PanelPrg = 0xA0D1587C;

             public uint PanelRt = 0xA0D1587C;

             public uint CustomButtonPrg = 0xA0D158AC;

             public uint HornetModulePrg = 0xA0D15A00;

            /// <summary>
            /// InitRamMap does not assign this field, so only its initializer sets it here.
            /// </summary>
            public uint HornetLinkFaultCounter = 0xA0C997E0;

             public uint NetWorkPrg = 0xA0D15A10;

             public uint BMSPrg = 0xA0D15C9C;

             public uint LedModulePrg = 0xA0D15CCC;

             public uint ReleModulePrg = 0xA0D16ACC;

            public uint RepeaterPrg = 0xA0D1780C;

            public uint CustomBmpPrg = 0xA0D17948;

            public uint CustomLabelPrg = 0xA0D179FC;

            public uint GroupsList = 0xA0D17C7C;

            public uint IOModulePrg = 0xA0D218BC;

             public uint DialModulePrg = 0xA0D224AC;

             public uint ComUart = 0xA0D224B8;

             public uint UpdateCanModule = 0xA0D2411C;

             public uint CustomButtonRt = 0xA0D24144;

             public uint LoopModuleRt = 0xA0D2416C;

             public uint NacModuleRt = 0xA0D5E98C;

             public uint PsuModuleRt = 0xA0D9F04C;

             public uint HornetModuleRt = 0xA0D9F194;

            public uint LedModuleRt = 0xA0DA31D4;

             public uint TimerRt = 0xA0DA3260;

             public uint GroupsRt = 0xA0DA32E0;

             public uint EquationRt = 0xA0DA9460;

             public uint ZoneRt = 0xA0DA9550;

             public uint CanStatus = 0xA0DB1250;

             public uint TcpCom = 0xA0DB544C;

             public uint ModbusTcpCom = 0xA0DB6054;

             public uint UsbCom = 0xA0DB6C5C;

             public uint BMS_Image = 0xA0DB7864;

             public uint working_modbus_map = 0xA0DFC024;

             public uint MODBUS = 0xA0DFC030;

            public uint working_modbusTCPIP_map = 0xA0DFC038;

             public uint MODBUS_TCPIP =0xA0DFC044;

            public uint RepeaterRt = 0xA0DFC04C;

             public uint ReleModuleRt = 0xA0DFC0A8;

            public uint IOModuleRt = 0xA0E3C768;  

             public uint MemDescriptor = 0xA0E4CC78;

            public uint MemMirror = 0xA0E4D860;

             public uint EventLogger = 0xA0F4D860;

             public uint GuiRawData = 0xA0F72A5C;

             public uint StrOraData = 0xA0F80B5C;

             /// <summary>
             /// The _Loop_ fields hold small values well below the 0xA0... range used by the other
             /// fields. InitRamMap does not reset any of them.
             /// </summary>
             public uint _Loop_Owner = 0x4A8;

             public uint _Loop_Address = 0x427;

             public uint _Loop_Command = 0x42C;

             public uint _Loop_Data = 0x42D;

             public uint _Loop_SchedulerFlags = 0x420;

             public uint _Loop_StatusBusy = 0x419;

             public uint _Loop_StatusError = 0x41A;

             public uint _Loop_ByProtocolliInput = 0x414;

             /// <summary>
             /// This field and the five after it have no initializer and start at 0.
             /// </summary>
             public uint ContactLabels;

             public uint DialActionLabels;

             public uint GuiStylePrg;

             public uint Checksum;

             public uint DNSServer;

             public uint UnlockCode;

             /// <summary>
             /// This block down to SystemSectorsNum, and ExpansionPrg through RealTimeGasListPrg
             /// after it, keep their initializer values. InitRamMap does not reassign them.
             /// </summary>
             public uint FlashMexDescriptorTable = 0xA0D4D970;

             public uint SDMexDescriptorTable = 0xA0D4D5B0;

             public uint EvacModulePrg = 0xA0D4C424;

             public uint AmpModulePrg = 0xA0D4BD5C;

            public uint FFTModulePrg = 0xA0D4CA9C;

            public uint AudioZonePrg = 0xA0D381A8;

             public uint SystemZonesNum = 0xA0D4D1DC;

             public uint IdanetModulePrg = 0xA0D4BAA4;

            public uint InimEvacPrg = 0xA0D4DDF8;

            public uint PagersConfig = 0xA0D47F10;

            public uint LineAPagerPrg = 0xA0D47F94;

            public uint LineBPagerPrg = 0xA0D77454;

            public uint LineAPagerLabels = 0xA0DA6914;

            public uint LineBPagerLabels = 0xA0DA6E14;

            public uint NodeCfg = 0xA0D62A90;

            public uint ManEmergPrg = 0xA0CFC820;

             public uint ActionListIAS = 0xA0CD3C80;

             public uint AudioTimerPrg = 0xA0D0B73C;

             public uint PeriodicActionPrgIAS = 0xA0D0B5DC;

             public uint EquationPrgIAS = 0xA0CCD080;

             public uint AudioSectorPrg = 0xA0D1697C;

             public uint SystemSectorsNum = 0xA0D19AFA;

            public uint ExpansionPrg = 0xA0C40628;

            public uint TerminalsCfg = 0xA0C4062C;

            public uint TerminalsPrg = 0xA0C40674;

            public uint RelePrg = 0xA0C422C0;

            public uint RealTimeGasListPrg = 0xA0C6FB68;

             public uint Bes3Prg = 0xA0C7ECA4;

             public uint OntruimingAlarmPrg = 0xA0C85B88;
            /// <summary>
            /// Only the exact string "1.00" matches. Any other release, including null, which a
            /// string switch treats as matching no case, leaves every field unchanged. The "1.00"
            /// case rewrites only the fields listed, and all others keep their current values. For
            /// example, ExtinguishPrg, PeriodicActionPrg and the IAS addresses stay as they are.
            /// </summary>
            public void InitRamMap(string release)
            {
               
                switch (release)
                {
                    case "1.00":
                        {
                            // These are the same values as the field initializers. On a fresh
                            // instance this case changes nothing, and it only matters after fields
                            // have been reassigned.
                            this.LoopModulePrg = 0xA0CBB800;
                            this.Codes = 0xA0CF2800;
                            this.ZonePrg = 0xA0CF2904;
                            this.TimerPrg = 0xA0CF8E94;
                            this.FestivePrg = 0xA0CF9314;
                            this.NacModulePrg = 0xA0CF948C;
                            this.PSUModulePrg = 0xA0CFA34C;
                            this.GroupsPrg = 0xA0CFA62C;
                            this.GroupsMatrix = 0xA0CFC06C;
                            this.EquationPrg = 0xA0D0A16C;
                            this.FilterAcceptEvent = 0xA0D23264;
                            this.TriggerPrg = 0xA0D10BEC;
                            this.ActionList = 0xA0D14E54;
                            this.PanelPrg = 0xA0D1587C;
                            this.CustomButtonPrg = 0xA0D158AC;
                            this.HornetModulePrg = 0xA0D15A00;
                            this.NetWorkPrg = 0xA0D15A10;
                            this.BMSPrg = 0xA0D15C9C;
                            this.LedModulePrg = 0xA0D15CCC;
                            this.ReleModulePrg = 0xA0D16ACC;
                            this.RepeaterPrg = 0xA0D1780C;
                            this.CustomBmpPrg = 0xA0D17948;
                            this.CustomLabelPrg = 0xA0D179FC;
                            this.GroupsList = 0xA0D17C7C;
                            this.IOModulePrg = 0xA0D218BC;
                            this.DialModulePrg = 0xA0D224AC;
                            this.ComUart = 0xA0D224B8;
                            this.UpdateCanModule = 0xA0D2411C;
                            this.CustomButtonRt = 0xA0D24144;
                            this.LoopModuleRt = 0xA0D2416C;
                            this.NacModuleRt = 0xA0D5E98C;
                            this.PsuModuleRt = 0xA0D9F04C;
                            this.HornetModuleRt = 0xA0D9F194;
                            this.LedModuleRt = 0xA0DA31D4;
                            this.TimerRt = 0xA0DA3260;
                            this.GroupsRt = 0xA0DA32E0;
                            this.EquationRt = 0xA0DA9460;
                            this.ZoneRt = 0xA0DA9550;
                            this.CanStatus = 0xA0DB1250;
                            this.TcpCom = 0xA0DB544C;
                            this.ModbusTcpCom = 0xA0DB6054;
                            this.UsbCom = 0xA0DB6C5C;
                            this.BMS_Image = 0xA0DB7864;
                            this.working_modbus_map = 0xA0DFC024;
                            this.MODBUS = 0xA0DFC030;
                            this.working_modbusTCPIP_map = 0xA0DFC038;
                            this.MODBUS_TCPIP = 0xA0DFC044;
                            this.RepeaterRt = 0xA0DFC04C;
                            this.ReleModuleRt = 0xA0DFC0A8;
                            this.IOModuleRt = 0xA0E3C768;
                            this.MemDescriptor = 0xA0E4CC78;
                            this.MemMirror = 0xA0E4D860;
                            this.EventLogger = 0xA0F4D860;
                            this.GuiRawData = 0xA0F72A5C;
                            this.StrOraData = 0xA0F80B5C;                            
                            this.StrOraData = 0xA0F80B5C;
                            // Of the fields declared after the _Loop_ registers, only these two
                            // are reset by this case.
                            this.Bes3Prg = 0xA0C7ECA4;
                            this.OntruimingAlarmPrg = 0xA0C85B88;
                            break;
                        }
                }
            }
        }
    }
}
