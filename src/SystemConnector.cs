/*
 * Binds the CalviLiaApi native library: two version queries, a local and a host-and-port
 * enumeration starter, and an indexed lookup that also fills the interface id and product name
 * through its ref parameters.
 */
namespace CalviLia {
	using System.Runtime.InteropServices;

	/// <summary>The native API; the marshaller frees the strings it returns.</summary>
	internal static class SystemConnector {
		[DllImport("CalviLiaApi")] internal static extern string GetApiVersion();
		[DllImport("CalviLiaApi")] internal static extern string GetUsbBaseVersion();
		[DllImport("CalviLiaApi")] internal static extern int BeginEnumerate(uint interfaceId);
		[DllImport("CalviLiaApi")] internal static extern int BeginEnumerateNetwork(string hostname, int port, uint interfaceId);
		[DllImport("CalviLiaApi")] internal static extern string GetIdentifier(int index, ref uint interfaceId, ref string productName);
	}
}
