// Stand-in for the Windows Firewall type library (NetFwTypeLib, hnetcfg.dll), which has no
// counterpart under Mono. It holds only the interfaces, enums and classes that IP Finder calls.
// The firewall counts as enabled, and each application it is asked to authorise is reported on
// standard output.
using System;

namespace NetFwTypeLib
{
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0
    }

    public enum NET_FW_IP_VERSION_
    {
        NET_FW_IP_VERSION_ANY = 2
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        bool Enabled { get; set; }
    }

    public interface INetFwAuthorizedApplications
    {
        void Add(INetFwAuthorizedApplication app);
    }

    public interface INetFwProfile
    {
        bool FirewallEnabled { get; }
        INetFwAuthorizedApplications AuthorizedApplications { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    public class NetFwAuthorizedApplication : INetFwAuthorizedApplication
    {
        public string Name { get; set; }
        public string ProcessImageFileName { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public NET_FW_IP_VERSION_ IpVersion { get; set; }
        public bool Enabled { get; set; }
    }

    public class NetFwMgr : INetFwMgr, INetFwPolicy, INetFwProfile, INetFwAuthorizedApplications
    {
        public INetFwPolicy LocalPolicy { get { return this; } }
        public INetFwProfile CurrentProfile { get { return this; } }
        public bool FirewallEnabled { get { return true; } }
        public INetFwAuthorizedApplications AuthorizedApplications { get { return this; } }

        public void Add(INetFwAuthorizedApplication app)
        {
            Console.WriteLine("Firewall stand-in: authorised \"{0}\" ({1}), scope {2}, IP version {3}, enabled {4}",
                app.Name, app.ProcessImageFileName, app.Scope, app.IpVersion, app.Enabled);
        }
    }
}
