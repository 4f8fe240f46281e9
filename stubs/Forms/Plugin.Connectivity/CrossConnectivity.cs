// Stand-in for Plugin.Connectivity: connected while any network interface (loopback included) is up; a test may put another connectivity in its place.
using System.Linq;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }

    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; set; } = new NetworkConnectivity();
    }

    class NetworkConnectivity : IConnectivity
    {
        public bool IsConnected => NetworkInterface.GetAllNetworkInterfaces().Any(i => i.OperationalStatus == OperationalStatus.Up);
    }
}
