// Stand-in for the native serial-port monitoring component: its connection points.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace melvaTra
{
	/// <summary>
	/// One connection point of a stand-in component: keeps the advised sinks by cookie, in the
	/// order they were advised.
	/// </summary>
	public sealed class StubConnectionPoint : IConnectionPoint
	{
		private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private readonly Guid m_Iid;
		private readonly SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();
		private int m_LastCookie;

		public StubConnectionPoint(Type sourceInterface)
		{
			m_Iid = sourceInterface.GUID;
		}

		public IReadOnlyCollection<object> Sinks => m_Sinks.Values;

		/// <summary>
		/// Builds the project's event provider that the ComEventInterface attribute of
		/// <typeparamref name="T"/> names, with the component itself, as the runtime does.
		/// </summary>
		public static T CreateEventProvider<T>(IConnectionPointContainer component)
		{
			Type provider = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
			return (T)Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { component }, null);
		}

		public IConnectionPoint Find(Guid riid)
		{
			return riid == m_Iid ? this : throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++m_LastCookie;
			m_Sinks.Add(pdwCookie, pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			if (!m_Sinks.Remove(dwCookie))
			{
				throw new COMException("No connection with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
			}
		}

		public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();

		public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
	}
}
