// AnchiseChannel on TipoComm 4: the panel is reached through the cloud (MyCloud), with the session
// (ClientID, Token, ID_Panel, Handle, Tunneling) that the callers keep on the channel.
using System;

namespace PanelAnchise
{
    public partial class AnchiseChannel
    {
        /// <summary>Memory read through DirectFireRead; device is 0xA0 | AdrressCommand as in the bulk reads.</summary>
        private int CloudLeggi(uint Address, ushort NumByte, ref byte[] Data, uint idx, byte AdrressCommand)
        {
            byte[] punt = new byte[NumByte];
            MyCloud cloud = new MyCloud();
            if (cloud.DirectFireRead(AnchiseGeneral.Url_Direct_Cloud(), AnchiseGeneral.Url_Direct_Cloud(), ref punt, Address, NumByte,
                (byte)(0xA0 | AdrressCommand), (byte)_setting.Panel, ID_Panel, ref Handle, ClientID, Token, Tunneling, 1) != 0) return 0;
            Array.Copy(punt, 0, Data, idx, NumByte);
            return NumByte;
        }

        private int CloudScrivi(uint Address, ushort NumByte, byte[] Data, uint idx, byte AdrressCommand)
        {
            byte[] punt = new byte[NumByte];
            Array.Copy(Data, idx, punt, 0, NumByte);
            MyCloud cloud = new MyCloud();
            if (cloud.DirectFireWrite(AnchiseGeneral.Url_Direct_Cloud(), AnchiseGeneral.Url_Direct_Cloud(), ref punt, Address, NumByte,
                (byte)(0xA0 | AdrressCommand), (byte)_setting.Panel, ID_Panel, ref Handle, ClientID, Token, Tunneling, 1) != 0) return 0;
            return NumByte;
        }

        /// <summary>
        /// A coded frame through DirectFireSend: the query is the whole request frame, the answer
        /// is the status byte followed by the reply data. No answer gives 254.
        /// </summary>
        private int CloudComando(byte code, ushort NumByte, byte[] trama, ref byte[] risposta)
        {
            byte[] answer = new byte[NumByte + 1];
            MyCloud cloud = new MyCloud();
            if (cloud.DirectFireSend(AnchiseGeneral.Url_Direct_Cloud(), AnchiseGeneral.Url_Direct_Cloud(), code, answer.Length, trama, ref answer,
                ID_Panel, ref Handle, ClientID, Token) != 0) return NO_ANSWER;
            risposta = new byte[NumByte];
            Array.Copy(answer, 1, risposta, 0, NumByte);
            return answer[0];
        }
    }
}
