// Stand-in for COM activation, which Mono's AxHost does not do: on Windows, creating the
// handle makes the control from its CLSID, keeps it for GetOcx and calls AttachInterfaces.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BGV2ActiveXLib
{
	public static class ComHost
	{
		/// <summary>
		/// Hands the control to the host as CreateHandle does on Windows; null detaches it.
		/// CreateSink is never called: Mono's ConnectionPointCookie aborts the process.
		/// </summary>
		public static void Attach(AxHost host, object ocx)
		{
			typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, ocx);
			typeof(AxHost).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host, null);
		}
	}
}
