/*
 * Fills configuration records with factory defaults for a dialer, in two record layouts (a 4G one
 * and an older one), and for a LAN module. Each method writes through its ref argument. It
 * allocates every fixed-size byte buffer and array, and fills unset index and range fields with
 * 0xFF (0xFFFF for 16-bit fields). It also sets numeric defaults and builds numbered labels from
 * the global string table in _DatiGlobali. The methods share no state and can be called in any
 * order; the dialer versions also prepare their communication channel through inizializzaCanale.
 */
using PanelAnchise;
using System;
using System.Text;

namespace PanelAnchise
{
    public partial class AnchiseGeneral
    {
        /// <summary>
        /// Updates the 4G dialer record in place instead of replacing it, so fields it does not
        /// touch keep their previous values. Array elements such as NumTel[i] and SmsCmdx[i] are
        /// written without being constructed, which works only because their types are value types;
        /// if one became a class, the first member access would throw NullReferenceException.
        /// </summary>
        public static void InitDialeer(ref AnchiseGeneral.T_RemoteDial4GPrg DialPrg, globaldatatype _DatiGlobali)
        {
            DialPrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
            // One label slot per action entry below (100). The entries stay null until something
            // assigns them.
            DialPrg.ActionLabel = new string[100];
            DialPrg.NumTel = new AnchiseGeneral.T_Contact4G[15];
            for (int i = 0; i < 15; i++)
            {
                // Label is string 122 of table 244, a space and the 1-based slot number, so slot
                // i=0 ends in " 1" and slot 14 ends in " 15".
                DialPrg.NumTel[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 122, true) + " " + ((i + 1).ToString());
                DialPrg.NumTel[i].Numero = new byte[100];
                DialPrg.NumTel[i].CodCliente = new byte[6];
                // A new byte array is all zeros, so the number buffer is filled explicitly with
                // 0xFF. The same byte is used for every unset index field in this method.
                for (int j = 0; j < 100; j++)
                {
                    DialPrg.NumTel[i].Numero[j] = 0xff;
                }
                // In this 4G layout the customer code and the 32-byte key are padded with 0x20
                // (ASCII space). The older layout below fills CodCliente with 0xFF instead.
                for (int j = 0; j < 6; j++)
                {
                    DialPrg.NumTel[i].CodCliente[j] = 0x20;
                }
                DialPrg.NumTel[i].ActionOnRecognized = 0xff;
                DialPrg.NumTel[i].Key = new byte[0x20];
                // A byte loop counter is enough here because the bound, 0x20 (32), fits in a byte.
                for (byte j = 0; j < 0x20; j++)
                    DialPrg.NumTel[i].Key[j] = 0x20;
                DialPrg.NumTel[i].SupervisionTime = 1;
            }
            // 100 actions. Each one gets its own BodyAction and its own 4-byte arrays, so no two
            // entries share a buffer.
            DialPrg.Action = new AnchiseGeneral.T_RemoteCallActionPrg[100];
            for (int i = 0; i < 100; i++)
            {
                DialPrg.Action[i].BodyAction = new AnchiseGeneral.T_BodyActionPrg();
                DialPrg.Action[i].BodyAction.CodiceEvento = new byte[4];
                DialPrg.Action[i].MessaggiVocali = new byte[4];
                DialPrg.Action[i].MaskNumeri = 0;
                // Zone bounds are 16-bit and use 0xFFFF; the event, point, block, cluster and
                // panel fields are 8-bit and use 0xFF.
                DialPrg.Action[i].BodyAction.FromZone = 0xffff;
                DialPrg.Action[i].BodyAction.ToZone = 0xffff;
                DialPrg.Action[i].BodyAction.FromEvent = 0xff;
                DialPrg.Action[i].BodyAction.ToEvent = 0xff;
                DialPrg.Action[i].BodyAction.FromPoint = 0xff;
                DialPrg.Action[i].BodyAction.ToPoint = 0xff;
                DialPrg.Action[i].BodyAction.Block = 0xff;
                DialPrg.Action[i].BodyAction.Cluster = 0xff;
                DialPrg.Action[i].BodyAction.Panel = 0xff;
                for (int j = 0; j < 4; j++)
                {
                    DialPrg.Action[i].BodyAction.CodiceEvento[j] = 0xff;
                }
                for (int j = 0; j < 4; j++)
                {
                    DialPrg.Action[i].MessaggiVocali[j] = 0xff;
                }
                DialPrg.Action[i].IdxSms = 0xff;
                DialPrg.Action[i].BodyAction.Flags = 0;
            }
            // 10 SMS command slots, each with a zero-filled 20-byte text buffer and Action 0xFF.
            DialPrg.SmsCmdx = new AnchiseGeneral.T_RemoteSmsCmd [10];
            for (int i = 0; i < 10; i++)
            {
                DialPrg.SmsCmdx[i].Text = new byte[20];
                DialPrg.SmsCmdx[i].Action = 0xff;
            }
            // The GPRS text fields stay zero-filled at their fixed sizes. URLs_Cloud takes its
            // length from URLS_CLOUD_MAX_CHAR, a constant of this partial class.
            DialPrg.GPRS.APN_Name = new byte[30];
            DialPrg.GPRS.User_APN = new byte[30];
            DialPrg.GPRS.Pass_APN = new byte[30];
            DialPrg.GPRS.Greeting = new byte[30];
            DialPrg.GPRS.Port = new byte[6];
            DialPrg.GPRS.DomainName = new byte[100];
            DialPrg.GPRS.UserName = new byte[16];
            DialPrg.GPRS.URLs_Cloud = new byte[URLS_CLOUD_MAX_CHAR];
            DialPrg.GPRS.SIA_Key = new byte[32];
            DialPrg.GPRS.SIA_ModeAES = 0;
            DialPrg.Gsm.VolumeIn = 40;
            DialPrg.Gsm.VolumeBalance = 1;
            DialPrg.Gsm.VolumeOut = 7;
            DialPrg.Gsm.NumSmsRedirect = 0xff;
            DialPrg.Gsm.CreditThreshold = 0xff;
            DialPrg.Gsm.CreditCheckPeriod = 0xff;
            DialPrg.Options.DelayMissingPSTN = 2;
            DialPrg.Options.CallAttempts = 4;
            DialPrg.Options.RepeatMessage = 3;
            DialPrg.Options.VolumeVoce = 20;
            DialPrg.Options.VolumeDTMF = 0x50;
            DialPrg.Options.VolumeToniIngPSTN = 60;
            // The flag word is cleared first and then assembled one bit per line. Only bits 2, 3
            // and 5 are set, so Flags ends as 4 + 8 + 32 = 0x2C (44). The lines that OR in zero
            // add nothing, but they document what each bit position means.
            DialPrg.Options.Flags = 0;
            DialPrg.Options.Flags |= 1 * (0) << 0; /* reserved */
            DialPrg.Options.Flags |= 1 * (0) << 1; /* Gsm_AreCommandsAllowed (extern or intern number.. this is programmer in the related number) */
            DialPrg.Options.Flags |= 1 * (0x1) << 2; /* Gsm_AreCommandsInSMSAllowed */
            DialPrg.Options.Flags |= 1 * (0x1) << 3; /* Gsm_ResetConfigurationOnlyByRPC */
            DialPrg.Options.Flags |= 1 * (0) << 4; /* Gsm_EnableCreditCheck */
            DialPrg.Options.Flags |= 1 * (0x1) << 5; /* Gsm_StereoAlarmCalls */
            DialPrg.Options.Flags |= 1 * (0) << 6; /*  Gsm_DebugLogEnabled */
            DialPrg.Options.Flags |= 1 * (0) << 7; /* not used  */
            DialPrg.Options.Flags |= 1 * (0) << 8; /* not used  */
            DialPrg.Options.Flags |= 1 * (0) << 9; /* not used  */
            DialPrg.Options.Flags |= 1 * (0) << 10; /* not used  */
            DialPrg.Options.Flags |= 1 * (0) << 11; /* not used  */
            // Credit-check buffers are allocated zero-filled, with no default text.
            DialPrg.CreditCheck.NumMessRichiesta = new byte[50];
            DialPrg.CreditCheck.NumRisposta = new byte[20];
            DialPrg.CreditCheck.MessRisposta = new byte[30];
            // Message heads, message bodies and SMS entries come in parallel arrays of 100. Head
            // labels use string 123 and SMS labels use string 124, both numbered from 1. SMS
            // bodies start as empty strings, not null.
            DialPrg.Message_Head = new AnchiseGeneral.T_Message_Head[100];
            DialPrg.Message_Body = new AnchiseGeneral.T_Message_Body[100];
            DialPrg.Sms = new AnchiseGeneral.T_Sms_Test[100];
            for (int i = 0; i < 100; i++)
            {
                DialPrg.Message_Head[i] = new AnchiseGeneral.T_Message_Head();
                DialPrg.Message_Body[i] = new AnchiseGeneral.T_Message_Body();
                DialPrg.Message_Head[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 123, true) + " " + ((i + 1).ToString());
                DialPrg.Sms[i] = new AnchiseGeneral.T_Sms_Test();
                DialPrg.Sms[i].body = "";
                DialPrg.Sms[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 124, true) + " " + ((i + 1).ToString());
            }
            // inizializzaCanale runs before the next two assignments, so TipoComm = 1 and
            // hornetGateway = false override whatever it set for those fields.
            DialPrg.CanaleDailer = new AnchiseSerialTcpSetting();
            inizializzaCanale(ref DialPrg.CanaleDailer);
            DialPrg.CanaleDailer.TipoComm = 1;
            DialPrg.CanaleDailer.hornetGateway = false;
        }
        /// <summary>
        /// Works like the 4G overload, but on the older record layout. Here the number buffer is 20
        /// bytes, CodCliente is filled with 0xFF, Opzioni is cleared, and there is no ActionLabel,
        /// Key or SupervisionTime.
        /// </summary>
        public static void InitDialeer(ref AnchiseGeneral.T_RemoteDialPrg DialPrg, globaldatatype _DatiGlobali)
        {
            DialPrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
            DialPrg.NumTel = new AnchiseGeneral.T_RemoteNumTel[15];
            for (int i = 0; i < 15; i++)
            {
                DialPrg.NumTel[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 122, true) + " " + ((i + 1).ToString());
                DialPrg.NumTel[i].Numero = new byte[20];
                DialPrg.NumTel[i].CodCliente = new byte[6];
                for (int j = 0; j < 20; j++)
                {
                    DialPrg.NumTel[i].Numero[j] = 0xff;
                }
                for (int j = 0; j < 6; j++)
                {
                    DialPrg.NumTel[i].CodCliente[j] = 0xff;
                }
                DialPrg.NumTel[i].ActionOnRecognized = 0xff;
                DialPrg.NumTel[i].Opzioni = 0;
            }
            // The action table, SMS commands, GPRS buffers, GSM volumes and option flags get the
            // same defaults as the 4G overload. Keep the two in step when changing either.
            DialPrg.Action = new AnchiseGeneral.T_RemoteCallActionPrg[100];
            for (int i = 0; i < 100; i++)
            {
                DialPrg.Action[i].BodyAction = new AnchiseGeneral.T_BodyActionPrg();
                DialPrg.Action[i].BodyAction.CodiceEvento = new byte[4];
                DialPrg.Action[i].MessaggiVocali = new byte[4];
                DialPrg.Action[i].MaskNumeri = 0;
                DialPrg.Action[i].BodyAction.FromZone = 0xffff;
                DialPrg.Action[i].BodyAction.ToZone = 0xffff;
                DialPrg.Action[i].BodyAction.FromEvent = 0xff;
                DialPrg.Action[i].BodyAction.ToEvent = 0xff;
                DialPrg.Action[i].BodyAction.FromPoint = 0xff;
                DialPrg.Action[i].BodyAction.ToPoint = 0xff;
                DialPrg.Action[i].BodyAction.Block = 0xff;
                DialPrg.Action[i].BodyAction.Cluster = 0xff;
                DialPrg.Action[i].BodyAction.Panel = 0xff;
                for (int j = 0; j < 4; j++)
                {
                    DialPrg.Action[i].BodyAction.CodiceEvento[j] = 0xff;
                }
                for (int j = 0; j < 4; j++)
                {
                    DialPrg.Action[i].MessaggiVocali[j] = 0xff;
                }
                DialPrg.Action[i].IdxSms = 0xff;
                DialPrg.Action[i].BodyAction.Flags = 0;
            }
            DialPrg.SmsCmdx = new AnchiseGeneral.T_RemoteSmsCmd[10];
            for (int i = 0; i < 10; i++)
            {
                DialPrg.SmsCmdx[i].Text = new byte[20];
                DialPrg.SmsCmdx[i].Action = 0xff;
            }
            DialPrg.GPRS.APN_Name = new byte[30];
            DialPrg.GPRS.User_APN = new byte[30];
            DialPrg.GPRS.Pass_APN = new byte[30];
            DialPrg.GPRS.Greeting = new byte[30];
            DialPrg.GPRS.Port = new byte[6];
            DialPrg.GPRS.DomainName = new byte[100];
            DialPrg.GPRS.UserName = new byte[16];
            DialPrg.GPRS.URLs_Cloud = new byte[URLS_CLOUD_MAX_CHAR];
            DialPrg.GPRS.SIA_Key = new byte[32];
            DialPrg.GPRS.SIA_ModeAES = 0;
            DialPrg.Gsm.VolumeIn = 40;
            DialPrg.Gsm.VolumeBalance = 1;
            DialPrg.Gsm.VolumeOut = 7;
            DialPrg.Gsm.NumSmsRedirect = 0xff;
            DialPrg.Gsm.CreditThreshold = 0xff;
            DialPrg.Gsm.CreditCheckPeriod = 0xff;
            DialPrg.Options.DelayMissingPSTN = 2;
            // 0x04 is 4, the same value the 4G overload uses.
            DialPrg.Options.CallAttempts = 0x04;
            DialPrg.Options.RepeatMessage = 3;
            DialPrg.Options.VolumeVoce = 20;
            DialPrg.Options.VolumeDTMF = 0x50;
            DialPrg.Options.VolumeToniIngPSTN = 60;
            // Same bit assembly as the 4G overload: bits 2, 3 and 5 set, Flags = 0x2C.
            DialPrg.Options.Flags = 0;
            DialPrg.Options.Flags |= 1 * (0) << 0; /* reserved */
            DialPrg.Options.Flags |= 1 * (0) << 1; /* Gsm_AreCommandsAllowed (extern or intern number.. this is programmer in the related number) */
            DialPrg.Options.Flags |= 1 * (0x1) << 2; /* Gsm_AreCommandsInSMSAllowed */
            DialPrg.Options.Flags |= 1 * (0x1) << 3; /* Gsm_ResetConfigurationOnlyByRPC */
            DialPrg.Options.Flags |= 1 * (0) << 4; /* Gsm_EnableCreditCheck */
            DialPrg.Options.Flags |= 1 * (0x1) << 5; /* Gsm_StereoAlarmCalls */
            DialPrg.Options.Flags |= 1 * (0) << 6; /*  Gsm_DebugLogEnabled */
            DialPrg.Options.Flags |= 1 * (0) << 7; /* not used  */
            DialPrg.Options.Flags |= 1 * (0) << 8; /* not used  */
            DialPrg.Options.Flags |= 1 * (0) << 9; /* not used  */
            DialPrg.Options.Flags |= 1 * (0) << 10; /* not used  */
            DialPrg.Options.Flags |= 1 * (0) << 11; /* not used  */
            DialPrg.CreditCheck.NumMessRichiesta = new byte[50];
            DialPrg.CreditCheck.NumRisposta = new byte[20];
            DialPrg.CreditCheck.MessRisposta = new byte[30];
            DialPrg.Message_Head = new AnchiseGeneral.T_Message_Head[100];
            DialPrg.Message_Body = new AnchiseGeneral.T_Message_Body[100];
            DialPrg.Sms = new AnchiseGeneral.T_Sms_Test[100];
            for (int i = 0; i < 100; i++)
            {
                DialPrg.Message_Head[i] = new AnchiseGeneral.T_Message_Head();
                DialPrg.Message_Body[i] = new AnchiseGeneral.T_Message_Body();
                DialPrg.Message_Head[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 123, true) + " " + ((i + 1).ToString());
                DialPrg.Sms[i] = new AnchiseGeneral.T_Sms_Test();
                DialPrg.Sms[i].body = "";
                DialPrg.Sms[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 124, true) + " " + ((i + 1).ToString());
            }
            // Channel setup follows the same order as the 4G overload: inizializzaCanale first,
            // then TipoComm and hornetGateway are overridden.
            DialPrg.CanaleDailer = new AnchiseSerialTcpSetting();
            inizializzaCanale(ref DialPrg.CanaleDailer);
            DialPrg.CanaleDailer.TipoComm = 1;
            DialPrg.CanaleDailer.hornetGateway = false;


        }
        /// <summary>
        /// Unlike the dialer methods, this one first replaces LanPrg with a new instance, so
        /// nothing from the caller's record survives. Every later buffer is allocated on that fresh
        /// instance.
        /// </summary>
        public static void InitModuloLan(ref T_LanPrg LanPrg, globaldatatype _DatiGlobali)
        {
            LanPrg = new T_LanPrg();
            LanPrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
            LanPrg.LanConfig.MAC = new byte[6];
            LanPrg.LanServices.auth.user = new byte[50];
            LanPrg.LanServices.auth.pass = new byte[50];
            LanPrg.LanServices.email.smtp = new byte[100];
            LanPrg.LanServices.email.user = new byte[100];
            LanPrg.LanServices.email.pass = new byte[50];
            LanPrg.LanServices.email.sender = new byte[100];
            LanPrg.LanServices.email.subject = new byte[50];
            LanPrg.LanServices.ddns.domain = new byte[100];
            LanPrg.LanServices.ddns.user = new byte[50];
            LanPrg.LanServices.ddns.pass = new byte[50];
            LanPrg.LanServices.SIAFlag = new T_SIAFlags();
            LanPrg.LanServices.SIAFlag.SIAFlags = 0;
            LanPrg.LanServices.SIAFlag.Period = 0;
            LanPrg.LanServices.ntp.server = new byte[100];
            // 32 address-book recipients. Each gets a label from string 125 and zero-filled
            // buffers for address (100), customer code (6) and key (32), which are filled further
            // down.
            LanPrg.AddressBook.Recipient = new T_Address[32];
            LanPrg.EvacPrg.EvacZonePrg = new T_EvacZonePrg[AnchiseGeneral.MAX_EVAC_ZONE];
            for (int i = 0; i < 32; i++)
            {
                LanPrg.AddressBook.Recipient[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 125, true) + " " + ((i + 1).ToString());
                LanPrg.AddressBook.Recipient[i].Address = new byte[100];
                LanPrg.AddressBook.Recipient[i].CodCliente = new byte[6];
                LanPrg.AddressBook.Recipient[i].Key = new byte[32];
            }
            // 100 LAN actions labelled with string 126. Only CodiceEvento is allocated here; the
            // other action fields are set in the loop further down.
            LanPrg.LanActionPrg = new T_LanActionPrg[100];
            for (int i = 0; i < 100; i++)
            {
                LanPrg.LanActionPrg[i].Label = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 126, true) + " " + ((i + 1).ToString());
                LanPrg.LanActionPrg[i].BodyAction.CodiceEvento = new byte[4];
            }
            LanPrg.TimeZone = new byte[100];
            LanPrg.LanConfig.ip = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(0xC800) + 1) * 0x100) + 0xA8) * 0x100) + 192);
            // Same packing: 0x00FFFFFF, which gives 255.255.255.0.
            LanPrg.LanConfig.subnet_mask = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(0) + 255) * 0x100) + 255) * 0x100) + 255);
            // Gateway: 0x0101A8C0, which gives 192.168.1.1. The DNS address below, 0x0201A8C0,
            // gives 192.168.1.2.
            LanPrg.LanConfig.gateway = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(0x100) + 1) * 0x100) + 0xA8) * 0x100) + 192);
            LanPrg.LanConfig.dns = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(0x200) + 1) * 0x100) + 0xA8) * 0x100) + 192);
            // In decimal the ports are 6001 for com, 80 for web and 443 for SSL.
            LanPrg.LanConfig.com_port = 0x1771;
            LanPrg.LanConfig.web_port = 0x50;
            LanPrg.LanConfig.ssl_port = 0x1BB;
            // The MAC starts with bytes 00-60-39; the last three bytes are left at zero.
            LanPrg.LanConfig.MAC[0] = 0;
            LanPrg.LanConfig.MAC[1] = 0x60;
            LanPrg.LanConfig.MAC[2] = 0x39;
            LanPrg.LanConfig.MAC[3] = 0;
            LanPrg.LanConfig.MAC[4] = 0;
            LanPrg.LanConfig.MAC[5] = 0;
            LanPrg.LanConfig.TBD = 0;
            LanPrg.LanConfig.Regulator = 0;
            LanPrg.LanConfig.Flags = 0;
            // Each text default below follows one pattern: encode as UTF-8, copy into the fixed
            // buffer and zero the rest. The loop bound is the buffer size, so a longer string is
            // cut at that length, possibly in the middle of a multi-byte character.
            var enc2 = System.Text.Encoding.UTF8;
            // Default login user and password text, each zero-padded to 50 bytes.
            byte[] u2 = enc2.GetBytes("admin");
            for (int i = 0; i < 50; i++) { if (i < u2.Length) LanPrg.LanServices.auth.user[i] = u2[i]; else LanPrg.LanServices.auth.user[i] = 0; }
            u2 = enc2.GetBytes("pass");
            for (int i = 0; i < 50; i++) { if (i < u2.Length) LanPrg.LanServices.auth.pass[i] = u2[i]; else LanPrg.LanServices.auth.pass[i] = 0; }
            // 0x19 is SMTP port 25.
            LanPrg.LanServices.email.smtp_port = 0x19;
            // Encoding an empty string gives a zero-length array, so these loops only zero buffers
            // that are already zero.
            u2 = enc2.GetBytes("");
            for (int i = 0; i < 100; i++) { if (i < u2.Length) LanPrg.LanServices.email.smtp[i] = u2[i]; else LanPrg.LanServices.email.smtp[i] = 0; }
            u2 = enc2.GetBytes("");
            for (int i = 0; i < 100; i++) { if (i < u2.Length) LanPrg.LanServices.email.user[i] = u2[i]; else LanPrg.LanServices.email.user[i] = 0; }
            u2 = enc2.GetBytes("");
            for (int i = 0; i < 50; i++) { if (i < u2.Length) LanPrg.LanServices.email.pass[i] = u2[i]; else LanPrg.LanServices.email.pass[i] = 0; }
            u2 = enc2.GetBytes("");
            for (int i = 0; i < 100; i++) { if (i < u2.Length) LanPrg.LanServices.email.sender[i] = u2[i]; else LanPrg.LanServices.email.sender[i] = 0; }
            u2 = enc2.GetBytes("mail");
            for (int i = 0; i < 50; i++) { if (i < u2.Length) LanPrg.LanServices.email.subject[i] = u2[i]; else LanPrg.LanServices.email.subject[i] = 0; }
            // 0x3E8 is 1000 and, for NTP below, 0x12C is 300. No unit is fixed by this code.
            LanPrg.LanServices.ddns.refresh = 0x3E8;
            u2 = enc2.GetBytes("");
            for (int i = 0; i < 100; i++) { if (i < u2.Length) LanPrg.LanServices.ddns.domain[i] = u2[i]; else LanPrg.LanServices.ddns.domain[i] = 0; }
            u2 = enc2.GetBytes("");
            for (int i = 0; i < 50; i++) { if (i < u2.Length) LanPrg.LanServices.ddns.user[i] = u2[i]; else LanPrg.LanServices.ddns.user[i] = 0; }
            u2 = enc2.GetBytes("");
            for (int i = 0; i < 50; i++) { if (i < u2.Length) LanPrg.LanServices.ddns.pass[i] = u2[i]; else LanPrg.LanServices.ddns.pass[i] = 0; }
            LanPrg.LanServices.ddns.proto = AnchiseGeneral.ddns_proto_t.TALMENEX_DDNS;
            LanPrg.LanServices.ntp.refresh = 0x12C;
            // The NTP server name is 21 bytes, well inside the 100-byte buffer.
            u2 = enc2.GetBytes("0.europe.pool.ntp.org");
            for (int i = 0; i < 100; i++) { if (i < u2.Length) LanPrg.LanServices.ntp.server[i] = u2[i]; else LanPrg.LanServices.ntp.server[i] = 0; }
            // Recipient defaults: Tipo 0, empty address, customer code bytes 0 to 5, port 0x1770
            // (6000), encryption off, and a 32-byte key of 'A' (0x41).
            for (int i = 0; i < 32; i++)
            {
                LanPrg.AddressBook.Recipient[i].Tipo = 0;
                u2 = enc2.GetBytes("");
                for (int j = 0; j < 100; j++) { if (j < u2.Length) LanPrg.AddressBook.Recipient[i].Address[j] = u2[j]; else LanPrg.AddressBook.Recipient[i].Address[j] = 0; }
                LanPrg.AddressBook.Recipient[i].CodCliente[0] = 0;
                LanPrg.AddressBook.Recipient[i].CodCliente[1] = 1;
                LanPrg.AddressBook.Recipient[i].CodCliente[2] = 2;
                LanPrg.AddressBook.Recipient[i].CodCliente[3] = 3;
                LanPrg.AddressBook.Recipient[i].CodCliente[4] = 4;
                LanPrg.AddressBook.Recipient[i].CodCliente[5] = 5;
                LanPrg.AddressBook.Recipient[i].Port = 0x1770;
                LanPrg.AddressBook.Recipient[i].Encryption = 0;
                for (byte j = 0; j < 32; j++) LanPrg.AddressBook.Recipient[i].Key[j] = (byte)'A';
            }
            // LAN actions use the same 0xFF/0xFFFF range defaults as the dialer actions, except
            // that Panel is 0 here. Camera presets start at 1 and 2, and event code bytes at 0 to
            // 3.
            for (int i = 0; i < 100; i++)
            {
                LanPrg.LanActionPrg[i].MaskIP = 0;
                LanPrg.LanActionPrg[i].BodyAction.FromZone = 0xffff;
                LanPrg.LanActionPrg[i].BodyAction.ToZone = 0xffff;
                LanPrg.LanActionPrg[i].BodyAction.FromEvent = 0xff;
                LanPrg.LanActionPrg[i].BodyAction.ToEvent = 0xff;
                LanPrg.LanActionPrg[i].BodyAction.FromPoint = 0xff;
                LanPrg.LanActionPrg[i].BodyAction.ToPoint = 0xff;
                LanPrg.LanActionPrg[i].BodyAction.Block = 0xff;
                LanPrg.LanActionPrg[i].BodyAction.Cluster = 0xff;
                LanPrg.LanActionPrg[i].BodyAction.Panel = 0;
                LanPrg.LanActionPrg[i].Camera.camera = 0;
                LanPrg.LanActionPrg[i].Camera.preset1 = 1;
                LanPrg.LanActionPrg[i].Camera.preset2 = 2;
                LanPrg.LanActionPrg[i].Attach = 0;
                LanPrg.LanActionPrg[i].BodyIdx = 0;
                LanPrg.LanActionPrg[i].BodyAction.CodiceEvento[0] = 0;
                LanPrg.LanActionPrg[i].BodyAction.CodiceEvento[1] = 1;
                LanPrg.LanActionPrg[i].BodyAction.CodiceEvento[2] = 2;
                LanPrg.LanActionPrg[i].BodyAction.CodiceEvento[3] = 3;
                LanPrg.LanActionPrg[i].BodyAction.Flags = 0;
            }
            // The time zone is a POSIX TZ string: CET at UTC+1, summer time CEST from the last
            // Sunday of March (02:00 by default) to the last Sunday of October at 03:00. It takes
            // 26 bytes and is zero-padded to 100.
            byte[] u11 = enc2.GetBytes("CET-1CEST,M3.5.0,M10.5.0/3");
            for (int i = 0; i < 100; i++) { if (i < u11.Length) LanPrg.TimeZone[i] = u11[i]; else LanPrg.TimeZone[i] = 0; }
            // The ESPA addresses are strings rather than byte buffers. Flag and Option get fresh
            // default instances.
            LanPrg.Espa444.MyAddress = "0";
            LanPrg.Espa444.PagerAddress = "0";
            LanPrg.Espa444.Flag = new T_FlagESPA();
            LanPrg.Espa444.Option = new T_OptionsESPA();
            LanPrg.device_name = "";
            LanPrg.device_id = 0;
            // Replacing EvacPrg discards the zone array set earlier, so the loop below fills the
            // array allocated on the next line.
            LanPrg.EvacPrg = new T_LocalEvacPrg();
            LanPrg.EvacPrg.EndMsgGroups = 0xFFFF;
            LanPrg.EvacPrg.Dummy = 0xFFFF;
            LanPrg.EvacPrg.EvacZonePrg = new T_EvacZonePrg[AnchiseGeneral.MAX_EVAC_ZONE];
            // Every evacuation zone gets EvacGroups 0xFFFF and its own message and flag instances.
            for (int i = 0; i < AnchiseGeneral.MAX_EVAC_ZONE; i++)
            {
                LanPrg.EvacPrg.EvacZonePrg[i].EvacGroups = 0xFFFF;
                LanPrg.EvacPrg.EvacZonePrg[i].Message = new T_MessagesEvac();
                LanPrg.EvacPrg.EvacZonePrg[i].Flag = new T_EvacFlags();
            }
            // The remote evacuation settings start with type 0 and port 50000.
            LanPrg.RemoteEvacPrg = new T_RemoteEvacPrg();
            LanPrg.RemoteEvacPrg.Type = 0;
            LanPrg.RemoteEvacPrg.Port = 50000;
        }

    }
}
