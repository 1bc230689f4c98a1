using System.Runtime.InteropServices;

namespace melvaTra
{
	/// <summary>
	/// One serial device as IDeviceCollection hands it out; IMonitoring.Connect takes it back.
	/// </summary>
	[Guid("3B7E5A61-9C2D-4F8E-A4D1-6E0B2C9F7A35")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface Device
	{
		[DispId(1)]
		string Name { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(2)]
		DeviceType Type { [DispId(2)] get; }
	}
}
