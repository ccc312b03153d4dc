/*
 * Holds a device's address, port, status and type in public fields, starting from fixed defaults.
 */
namespace PanelAnchise
{
    public class DeviceIp
    {
        public string ip;
        public string port;
        public int status;
        public string type;
        public DeviceIp()
        {
            ip = "0.0.0.0";
            port = "6001";
            status = 1;
            type = "_max";
        }
    }
}
