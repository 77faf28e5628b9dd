/*
 * xUnit tests for the LibraryInterface class: the version strings, local enumeration after writing
 * devices.txt, and network enumeration against a loopback listener. Each device line holds an
 * interface id, an identifier and a product name.
 */
namespace CalviLia.Tests {
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading.Tasks;
	using Xunit;

	public class LibraryInterfaceTests {
		static readonly byte[] Lines = "1 L-1 Thermo Logger\n2 C-1 Valve\n1 L-2 Hygro\n"u8.ToArray();

		[Fact]
		public void Versions() {
			Assert.StartsWith("CalviLiaApi", LibraryInterface.ApiVersion);
			Assert.NotEmpty(LibraryInterface.UsbBaseVersion);
		}

		[Fact]
		public void Enumerate() {
			File.WriteAllBytes("devices.txt", Lines);
			Assert.Equal(new[] { "1 L-1 Thermo Logger", "1 L-2 Hygro" }, LibraryInterface.Enumerate(DeviceType.Logger).Select(d => $"{d.DeviceType.InterfaceId} {d.Identifier} {d.ProductName}"));
		}

		[Fact]
		public void EnumerateNetwork() {
			// Port 0 lets the system pick a free port, which is read back below.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Task.Run(() => {
				// Serves every connection with the same lines, closing each socket after the send.
				while (true)
					using (var client = listener.AcceptSocket())
						client.Send(Lines);
			});
			var devices = LibraryInterface.EnumerateNetwork("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, DeviceType.All);
			Assert.Equal(new[] { DeviceType.Logger, DeviceType.Controller, DeviceType.Logger }, devices.Select(d => d.DeviceType));
		}
	}
}
