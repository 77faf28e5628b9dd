namespace CalviLia {
	using System.Collections.Generic;

	/// <summary>
	/// This class provides basic access to the library, including device enumeration and querying version informations.
	/// </summary>
	public sealed class LibraryInterface {
		/// <summary>
		/// Returns the full version string of the native API.
		/// </summary>
		/// <value>A plain ASCII string with version number, compile date and time.</value>
		public static string ApiVersion {
			get {
				return SystemConnector.GetApiVersion();
			}
		}
		
		/// <summary>
		/// Returns the version string of the underlying USB base layer.
		/// </summary>
		/// <value>A plain string describing the USB base version. For the API version see ApiVersion.</value>
		public static string UsbBaseVersion {
			get {
				return SystemConnector.GetUsbBaseVersion();
			}
		}
		
		/// <summary>
		/// Enumerate all connected devices of the specified <see cref="DeviceType"/>, that means find all
		/// devices that are able to be opened later with <see cref="Device.Open"/>.
		/// </summary>
		/// <param name="type">A device type instance for which the devices gets enumerated.</param>
		/// <returns>Returns a list of <see cref="Device"/>.</returns>
		public static IList<Device> Enumerate(DeviceType type) {
			var devices = new List<Device>();
			
			// type must not be null, since its InterfaceId selects which devices are counted. A
			// count of zero skips the loop and returns an empty list.
			for (var i = 0; i < SystemConnector.BeginEnumerate(type.InterfaceId); i++) {
				// Both locals need a value before they can be passed by ref; GetIdentifier fills
				// them for entry i.
				uint interfaceId = 0;
				var productName  = "";
				var identifier   = SystemConnector.GetIdentifier(i, ref interfaceId, ref productName);
				// The device type comes from the id reported for this entry, not from the type
				// argument.
				devices.Add(new Device(identifier, DeviceType.GetDeviceTypeById(interfaceId), productName));
			}
			
			// Callers get a read-only view; Add or Remove on it throws NotSupportedException.
			return devices.AsReadOnly();
		}
		
		/// <summary>
		/// Enumerate all connected devices of the specified <see cref="DeviceType"/> over the remote network.
		/// </summary>
		/// <param name="hostname">Hostname or IP address of the remote host.</param>
		/// <param name="port">Port number of the remote running MSR device server.</param>
		/// <param name="type">A device type instance for which the devices gets enumerated.</param>
		/// <returns>Returns a list of <see cref="Device"/>.</returns>
		/// <remarks>There must be a MSR device webserver instance installed and currently running on the
		/// remote host.</remarks>
		public static IList<Device> EnumerateNetwork(string hostname, int port, DeviceType type) {
			var devices = new List<Device>();
			
			// The count here comes from the device server at hostname and port.
			for (var i = 0; i < SystemConnector.BeginEnumerateNetwork(hostname, port, type.InterfaceId); i++) {
				uint interfaceId = 0;
				var productName  = "";
				var identifier   = SystemConnector.GetIdentifier(i, ref interfaceId, ref productName);
				devices.Add(new Device(identifier, DeviceType.GetDeviceTypeById(interfaceId), productName));
			}
			
			return devices.AsReadOnly();
		}
	}
}
