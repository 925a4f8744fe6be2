// Stand-in for the device communication library, which is not published: only the types the
// plug-in names. It talks to no device and serves no DHCP.
namespace DeviceCommunication
{
	public record DeviceAlgorithm(string Name, string Group, string Code, string Version);
}

namespace DeviceCommunication.DhcpServer
{
	public interface IDhcpServer
	{
	}

	public class DhcpServer : IDhcpServer
	{
	}
}
