// Stand-in for the Windows Firewall COM type library (NetFwTypeLib, hnetcfg.dll) used by the firewall helpers in
// AnchiseFunction: declarations only, so the code compiles. The objects come from Type.GetTypeFromProgID /
// GetTypeFromCLSID + Activator.CreateInstance, which Mono cannot do (unmanaged activation), so nothing implements them.
namespace NetFwTypeLib
{
    public enum NET_FW_SCOPE_ { }

    public enum NET_FW_IP_VERSION_ { }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwProfile
    {
        INetFwAuthorizedApplications AuthorizedApplications { get; }
        INetFwOpenPorts GloballyOpenPorts { get; }
    }

    public interface INetFwAuthorizedApplications
    {
        void Add(INetFwAuthorizedApplication app);
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        bool Enabled { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
    }

    public interface INetFwOpenPorts
    {
        void Add(INetFwOpenPort port);
    }

    public interface INetFwOpenPort
    {
        string Name { get; set; }
        int Port { get; set; }
        bool Enabled { get; set; }
    }
}
