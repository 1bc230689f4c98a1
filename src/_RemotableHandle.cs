/*
 * Sequential layout packed to four bytes: an int fContext followed by the union u, 4 + 4 = 8 bytes
 * in total.
 */
using System.Runtime.InteropServices;

namespace melvaTra
{
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct _RemotableHandle
	{
		public int fContext;

		public __MIDL_IWinTypes_0009 u;
	}
}
