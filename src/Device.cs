namespace CalviLia {
	/// <summary>A device found by <see cref="LibraryInterface"/>.</summary>
	public sealed class Device {
		internal Device(string identifier, DeviceType deviceType, string productName) {
			Identifier  = identifier;
			DeviceType  = deviceType;
			ProductName = productName;
		}

		/// <summary>The identifier of the device.</summary>
		public string Identifier { get; }

		/// <summary>The type of the device.</summary>
		public DeviceType DeviceType { get; }

		/// <summary>The product name of the device.</summary>
		public string ProductName { get; }
	}
}
