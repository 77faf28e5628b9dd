/*
 * Prints the native API and USB base versions, then lists devices found over the network when
 * given a host and port, otherwise locally.
 */
#:project src/CalviLia.csproj
using CalviLia;

Console.WriteLine(LibraryInterface.ApiVersion);
Console.WriteLine(LibraryInterface.UsbBaseVersion);
foreach (var device in args.Length > 1
		? LibraryInterface.EnumerateNetwork(args[0], int.Parse(args[1]), DeviceType.All)
		: LibraryInterface.Enumerate(DeviceType.All))
	Console.WriteLine(device.Identifier + " " + device.ProductName);
