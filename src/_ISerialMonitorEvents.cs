/*
 * Imports a dual COM event interface with a single argument-free OnChange callback at DispId 1.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace melvaTra
{
	[Guid("C5BA9A45-0F61-4BA6-9CCC-7E5959C6DFA9")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface _ISerialMonitorEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void OnChange();
	}
}
