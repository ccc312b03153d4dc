using System;
using System.Linq;
using System.Security.Cryptography;
using System.Net;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Ionic.Zip;
using System.Windows.Forms;
namespace PanelAnchise
{
    /// <summary>
    /// Configuration of a serial communication channel
    /// </summary>
    public partial class AnchiseSerialTcpSetting
    {
        /// <summary>
        /// Attiva la modalità convertitore, tanto su TCP quanto su seriale. Sostanzialmente spedisce i dati grezzi.
        /// </summary>
        public bool Convertitore;
        /// <summary>
        /// IP Address of the physical panel.
        /// </summary>
        public string IPAddress;
        /// <summary>
        /// Length of communication frame (257 for the old ones (without encryption), 259 for those with encryption)
        /// </summary>
        public int LenFrame;
        /// <summary>
        /// Parsing level of the incoming communication stream 0,1,2
        /// </summary>
        public short Livello;
        /// <summary>
        /// Attemps number before giving up sending of a frame
        /// </summary>
        public int MaxTent;
        /// <summary>
        /// Password for communications with the physical central unit (is ignored and recovered from the database if the panel allows it).
        /// </summary>
        public string PasswordTCP;
        /// <summary>
        /// Se attivo nel pannello c'è la crittografia...
        /// </summary>
        public byte SecureSI;
        /// <summary>
        /// Struct of the serial port configuration.
        /// </summary>
        public Locale SerialeLocale;
        /// <summary>
        /// Timeout[ms] for communications.
        /// </summary>
        public int TimeOut;
        /// <summary>
        /// Type of communication: 1-serial, 2-ethernet
        /// </summary>
        public int TipoComm;
        /// <summary>
        /// Username for communications with the physical central unit (is ignored and recovered from the database if the panel allows it).
        /// </summary>
        public string UserNameTCP;
        /// <summary>
        /// Cluster of the central
        /// </summary>
        public int Cluster;
        /// <summary>
        /// Panel of the central
        /// </summary>
        public int Panel;

        /// <summary>
        /// Because this is a class, an instance stored in the CanaleDailer field of the dialler
        /// structs is shared when those structs are copied, and a change through one copy shows in
        /// the other. FirmwareVer is free text that nothing here parses.
        /// </summary>
        public string FirmwareVer;

        /// <summary>
        /// This defaults to false when not set.
        /// </summary>
        public bool allOrSignle;
        /// <summary>
        /// Configuration of the serial port.
        /// </summary>
        public struct Locale
        {
            /// <summary>
            /// speed in bit/s
            /// </summary>
            public int BaudRate;
            /// <summary>
            /// number of data bits
            /// </summary>
            public int DataBits;
            /// <summary>
            /// flow control type
            /// </summary>
            public Handshake HandShake;
            /// <summary>
            /// Port number.
            /// </summary>
            public string NumPorta;
            /// <summary>
            /// Parity bit
            /// </summary>
            public Parity Parity;
            /// <summary>
            /// stop bits number
            /// </summary>
            public StopBits StopBit;
        }

        /// <summary>
        /// True if is a gateway
        /// </summary>
        public bool hornetGateway;
    }
}
