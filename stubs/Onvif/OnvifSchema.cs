// Stand-in for the ONVIF schema types (namespace onvif.services, XML namespace http://www.onvif.org/ver10/schema)
// that the camera page reads and sends through the ONVIF proxies: XmlSerializer classes with the members it uses.
using System.Xml.Serialization;

namespace onvif.services
{
    /// <summary>
    /// Only Device, Media and PTZ are kept; the ONVIF Capabilities type also has Analytics, Events,
    /// Imaging and Extension, which XmlSerializer skips on reading.
    /// </summary>
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class Capabilities
    {
        [XmlElement("Device")]
        public DeviceCapabilities device;
        [XmlElement("Media")]
        public MediaCapabilities media;
        [XmlElement("PTZ")]
        public PTZCapabilities ptz;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class DeviceCapabilities
    {
        [XmlElement("XAddr", DataType = "anyURI")]
        public string xAddr;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class MediaCapabilities
    {
        [XmlElement("XAddr", DataType = "anyURI")]
        public string xAddr;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZCapabilities
    {
        [XmlElement("XAddr", DataType = "anyURI")]
        public string xAddr;
    }

    /// <summary>
    /// Only the video encoder configuration is kept; the ONVIF Profile's other configurations and
    /// its fixed attribute are skipped on reading.
    /// </summary>
    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class Profile
    {
        [XmlAttribute("token")]
        public string token;
        [XmlElement("Name")]
        public string name;
        [XmlElement("VideoEncoderConfiguration")]
        public VideoEncoderConfiguration videoEncoderConfiguration;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoEncoderConfiguration
    {
        [XmlElement("Encoding")]
        public VideoEncoding encoding;
        [XmlElement("Resolution")]
        public VideoResolution resolution;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public enum VideoEncoding { JPEG, MPEG4, H264 }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoResolution
    {
        [XmlElement("Width")]
        public int width;
        [XmlElement("Height")]
        public int height;

        // The profile list shows it as "name (encoding-WIDTHxHEIGHT)".
        public override string ToString()
        {
            return width + "x" + height;
        }
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZPreset
    {
        [XmlAttribute("token")]
        public string token;
        [XmlElement("Name")]
        public string name;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class MediaUri
    {
        [XmlElement("Uri", DataType = "anyURI")]
        public string uri;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class StreamSetup
    {
        // Required by the schema; left at its default, RTP-Unicast.
        [XmlElement("Stream")]
        public StreamType stream;
        [XmlElement("Transport")]
        public Transport transport;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public enum StreamType
    {
        [XmlEnum("RTP-Unicast")] RTPUnicast,
        [XmlEnum("RTP-Multicast")] RTPMulticast
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public class Transport
    {
        [XmlElement("Protocol")]
        public TransportProtocol protocol;
    }

    [XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    public enum TransportProtocol { UDP, TCP, RTSP, HTTP }
}
