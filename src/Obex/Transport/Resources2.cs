/*
 * Internal holder for a static ResourceManager and CultureInfo, marked DebuggerNonUserCode so the
 * debugger steps over it.
 */
namespace App.Obex.Transport
{
	using System.Diagnostics;
	using System.Globalization;
	using System.Resources;

	[DebuggerNonUserCode]
	internal class Resources2
	{
		// Fields
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal Resources2()
		{
		}
	}
}
