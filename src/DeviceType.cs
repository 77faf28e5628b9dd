namespace CalviLia {
	/// <summary>A type of device, by its interface id in the native API.</summary>
	public sealed class DeviceType {
		/// <summary>Every type.</summary>
		public static readonly DeviceType All        = new(0);
		/// <summary>A measuring device.</summary>
		public static readonly DeviceType Logger     = new(1);
		/// <summary>A controlling device.</summary>
		public static readonly DeviceType Controller = new(2);

		private DeviceType(uint interfaceId) {
			InterfaceId = interfaceId;
		}

		/// <summary>The interface id of this type.</summary>
		public uint InterfaceId { get; }

		/// <summary>Returns the type with the interface id, or null.</summary>
		public static DeviceType GetDeviceTypeById(uint interfaceId) {
			return interfaceId switch { 0 => All, 1 => Logger, 2 => Controller, _ => null };
		}
	}
}
