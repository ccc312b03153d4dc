// Stand-in for the ONVIF service-reference proxies the camera page calls (device GetCapabilities, media
// GetProfiles / GetSnapshotUri / GetStreamUri, PTZ GetPresets): WCF clients over System.ServiceModel with
// XmlSerializer message contracts in the ONVIF WSDL namespaces, so they talk to a real ONVIF SOAP endpoint.
// XmlSerializerFormat sits on each operation: Mono ignores it on the interface.
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using onvif.services;

namespace onvif10_device
{
    /// <summary>
    /// Of the ONVIF device service, this contract declares only GetCapabilities; the WSDL defines
    /// many more operations, and none of them can be called through this stub.
    /// </summary>
    [ServiceContract(Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public interface Device
    {
        [OperationContract(Action = "http://www.onvif.org/ver10/device/wsdl/GetCapabilities", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetCapabilitiesResponse GetCapabilities(GetCapabilitiesRequest request);
    }

    // No Category: the device answers with all its capabilities.
    [MessageContract(WrapperName = "GetCapabilities", WrapperNamespace = "http://www.onvif.org/ver10/device/wsdl", IsWrapped = true)]
    public class GetCapabilitiesRequest
    {
    }

    [MessageContract(WrapperName = "GetCapabilitiesResponse", WrapperNamespace = "http://www.onvif.org/ver10/device/wsdl", IsWrapped = true)]
    public class GetCapabilitiesResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/device/wsdl", Order = 0)]
        public Capabilities Capabilities;
    }

    public class DeviceClient : ClientBase<Device>, Device
    {
        public DeviceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public GetCapabilitiesResponse GetCapabilities(GetCapabilitiesRequest request)
        {
            return Channel.GetCapabilities(request);
        }
    }
}

namespace onvif10_media
{
    /// <summary>
    /// Of the ONVIF media service, only GetProfiles, GetSnapshotUri and GetStreamUri are declared
    /// here, out of the many operations its WSDL defines.
    /// </summary>
    [ServiceContract(Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public interface Media
    {
        [OperationContract(Action = "http://www.onvif.org/ver10/media/wsdl/GetProfiles", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetProfilesResponse GetProfiles(GetProfilesRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/media/wsdl/GetSnapshotUri", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetSnapshotUriResponse GetSnapshotUri(GetSnapshotUriRequest request);

        [OperationContract(Action = "http://www.onvif.org/ver10/media/wsdl/GetStreamUri", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetStreamUriResponse GetStreamUri(GetStreamUriRequest request);
    }

    [MessageContract(WrapperName = "GetProfiles", WrapperNamespace = "http://www.onvif.org/ver10/media/wsdl", IsWrapped = true)]
    public class GetProfilesRequest
    {
    }

    [MessageContract(WrapperName = "GetProfilesResponse", WrapperNamespace = "http://www.onvif.org/ver10/media/wsdl", IsWrapped = true)]
    public class GetProfilesResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/media/wsdl", Order = 0)]
        [XmlElement("Profiles")]
        public Profile[] Profiles;
    }

    [MessageContract(WrapperName = "GetSnapshotUri", WrapperNamespace = "http://www.onvif.org/ver10/media/wsdl", IsWrapped = true)]
    public class GetSnapshotUriRequest
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/media/wsdl", Order = 0)]
        public string ProfileToken;

        public GetSnapshotUriRequest() { }

        public GetSnapshotUriRequest(string ProfileToken)
        {
            this.ProfileToken = ProfileToken;
        }
    }

    [MessageContract(WrapperName = "GetSnapshotUriResponse", WrapperNamespace = "http://www.onvif.org/ver10/media/wsdl", IsWrapped = true)]
    public class GetSnapshotUriResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/media/wsdl", Order = 0)]
        public MediaUri MediaUri;
    }

    [MessageContract(WrapperName = "GetStreamUri", WrapperNamespace = "http://www.onvif.org/ver10/media/wsdl", IsWrapped = true)]
    public class GetStreamUriRequest
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/media/wsdl", Order = 0)]
        public StreamSetup StreamSetup;
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/media/wsdl", Order = 1)]
        public string ProfileToken;

        public GetStreamUriRequest() { }

        public GetStreamUriRequest(StreamSetup StreamSetup, string ProfileToken)
        {
            this.StreamSetup = StreamSetup;
            this.ProfileToken = ProfileToken;
        }
    }

    [MessageContract(WrapperName = "GetStreamUriResponse", WrapperNamespace = "http://www.onvif.org/ver10/media/wsdl", IsWrapped = true)]
    public class GetStreamUriResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver10/media/wsdl", Order = 0)]
        public MediaUri MediaUri;
    }

    public class MediaClient : ClientBase<Media>, Media
    {
        public MediaClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public GetProfilesResponse GetProfiles(GetProfilesRequest request)
        {
            return Channel.GetProfiles(request);
        }

        public GetSnapshotUriResponse GetSnapshotUri(GetSnapshotUriRequest request)
        {
            return Channel.GetSnapshotUri(request);
        }

        public GetStreamUriResponse GetStreamUri(GetStreamUriRequest request)
        {
            return Channel.GetStreamUri(request);
        }
    }
}

namespace onvif20_ptz
{
    /// <summary>
    /// Of the ONVIF PTZ service, only GetPresets is declared; moves, preset setting and the other
    /// operations of its WSDL are absent.
    /// </summary>
    [ServiceContract(Namespace = "http://www.onvif.org/ver20/ptz/wsdl")]
    public interface PTZ
    {
        [OperationContract(Action = "http://www.onvif.org/ver20/ptz/wsdl/GetPresets", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetPresetsResponse GetPresets(GetPresetsRequest request);
    }

    [MessageContract(WrapperName = "GetPresets", WrapperNamespace = "http://www.onvif.org/ver20/ptz/wsdl", IsWrapped = true)]
    public class GetPresetsRequest
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver20/ptz/wsdl", Order = 0)]
        public string ProfileToken;

        public GetPresetsRequest() { }

        public GetPresetsRequest(string ProfileToken)
        {
            this.ProfileToken = ProfileToken;
        }
    }

    [MessageContract(WrapperName = "GetPresetsResponse", WrapperNamespace = "http://www.onvif.org/ver20/ptz/wsdl", IsWrapped = true)]
    public class GetPresetsResponse
    {
        [MessageBodyMember(Namespace = "http://www.onvif.org/ver20/ptz/wsdl", Order = 0)]
        [XmlElement("Preset")]
        public PTZPreset[] Preset;
    }

    public class PTZClient : ClientBase<PTZ>, PTZ
    {
        public PTZClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public GetPresetsResponse GetPresets(GetPresetsRequest request)
        {
            return Channel.GetPresets(request);
        }
    }
}
